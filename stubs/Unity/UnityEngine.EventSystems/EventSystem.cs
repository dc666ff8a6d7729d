// Stand-in for UnityEngine.EventSystems.EventSystem, not the real one: only the members this project calls.
namespace UnityEngine.EventSystems
{
    /// <summary>Holds the selected UI object; no raycasting against drawn UI (there is none).</summary>
    public class EventSystem : UIBehaviour
    {
        private GameObject _currentSelected;
        private bool _selecting;

        public static EventSystem current { get; set; }

        public GameObject currentSelectedGameObject => _currentSelected;

        public bool alreadySelecting => _selecting;

        /// <summary>The input module on the event system's object.</summary>
        public BaseInputModule currentInputModule => GetComponent<BaseInputModule>();

        protected override void OnEnable()
        {
            if (current == null)
                current = this;
        }

        protected override void OnDisable()
        {
            if (current == this)
                current = null;
        }

        /// <summary>Moves the selection: the old object is sent OnDeselect, the new one OnSelect.</summary>
        public void SetSelectedGameObject(GameObject selected, BaseEventData pointer)
        {
            if (_selecting || selected == _currentSelected)
                return;
            _selecting = true;
            try
            {
                GameObject old = _currentSelected;
                if (old != null)
                    foreach (IDeselectHandler handler in old.GetComponents<IDeselectHandler>())
                        handler.OnDeselect(pointer);
                _currentSelected = selected;
                if (selected != null)
                    foreach (ISelectHandler handler in selected.GetComponents<ISelectHandler>())
                        handler.OnSelect(pointer);
            }
            finally
            {
                _selecting = false;
            }
        }

        public void SetSelectedGameObject(GameObject selected) => SetSelectedGameObject(selected, new BaseEventData(this));
    }
}
