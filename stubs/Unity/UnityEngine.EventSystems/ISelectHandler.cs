// Stand-in for UnityEngine.EventSystems.ISelectHandler, not the real one: only the members this project calls.
namespace UnityEngine.EventSystems
{
    public interface ISelectHandler : IEventSystemHandler
    {
        void OnSelect(BaseEventData eventData);
    }
}
