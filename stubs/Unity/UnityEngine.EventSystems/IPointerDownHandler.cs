// Stand-in for UnityEngine.EventSystems.IPointerDownHandler, not the real one: only the members this project calls.
namespace UnityEngine.EventSystems
{
    public interface IPointerDownHandler : IEventSystemHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }
}
