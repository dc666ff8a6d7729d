// Stand-in for UnityEngine.EventSystems.IPointerExitHandler, not the real one: only the members this project calls.
namespace UnityEngine.EventSystems
{
    public interface IPointerExitHandler : IEventSystemHandler
    {
        void OnPointerExit(PointerEventData eventData);
    }
}
