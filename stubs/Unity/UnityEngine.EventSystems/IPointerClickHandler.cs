// Stand-in for UnityEngine.EventSystems.IPointerClickHandler, not the real one: only the members this project calls.
namespace UnityEngine.EventSystems
{
    public interface IPointerClickHandler : IEventSystemHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }
}
