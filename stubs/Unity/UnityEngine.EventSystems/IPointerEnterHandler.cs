// Stand-in for UnityEngine.EventSystems.IPointerEnterHandler, not the real one: only the members this project calls.
namespace UnityEngine.EventSystems
{
    public interface IPointerEnterHandler : IEventSystemHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }
}
