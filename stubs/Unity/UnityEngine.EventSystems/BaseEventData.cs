// Stand-in for UnityEngine.EventSystems.BaseEventData, not the real one: only the members this project calls.
namespace UnityEngine.EventSystems
{
    public class BaseEventData
    {
        private readonly EventSystem _eventSystem;

        public BaseEventData(EventSystem eventSystem) { _eventSystem = eventSystem; }

        public bool used { get; private set; }

        public GameObject selectedObject
        {
            get => _eventSystem?.currentSelectedGameObject;
            set => _eventSystem?.SetSelectedGameObject(value, this);
        }

        public void Use() => used = true;

        public void Reset() => used = false;
    }
}
