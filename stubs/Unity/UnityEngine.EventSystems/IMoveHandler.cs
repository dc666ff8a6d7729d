// Stand-in for UnityEngine.EventSystems.IMoveHandler, not the real one: only the members this project calls.
namespace UnityEngine.EventSystems
{
    public interface IMoveHandler : IEventSystemHandler
    {
        void OnMove(AxisEventData eventData);
    }
}
