// Stand-in for UnityEngine.EventSystems.IEventSystemHandler, not the real one: only the members this project calls.
namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler
    {
    }
}
