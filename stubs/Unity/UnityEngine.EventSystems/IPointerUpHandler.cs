// Stand-in for UnityEngine.EventSystems.IPointerUpHandler, not the real one: only the members this project calls.
namespace UnityEngine.EventSystems
{
    public interface IPointerUpHandler : IEventSystemHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}
