// Stand-in for UnityEngine.EventSystems.IDeselectHandler, not the real one: only the members this project calls.
namespace UnityEngine.EventSystems
{
    public interface IDeselectHandler : IEventSystemHandler
    {
        void OnDeselect(BaseEventData eventData);
    }
}
