// Stand-in for UnityEngine.EventSystems.ISubmitHandler, not the real one: only the members this project calls.
namespace UnityEngine.EventSystems
{
    public interface ISubmitHandler : IEventSystemHandler
    {
        void OnSubmit(BaseEventData eventData);
    }
}
