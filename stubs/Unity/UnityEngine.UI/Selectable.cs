// Stand-in for UnityEngine.UI.Selectable, not the real one: only the members this project calls.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>
    /// A UI element that can be selected and pressed: holds interactable, its tints and its target
    /// graphic; selecting goes through EventSystem.current.
    /// </summary>
    public class Selectable : UIBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerEnterHandler, IPointerExitHandler, ISelectHandler, IDeselectHandler
    {
        private bool _interactable = true;

        public ColorBlock colors { get; set; } = new ColorBlock { normalColor = Color.white, highlightedColor = Color.white };

        public Graphic targetGraphic { get; set; }

        public Image image
        {
            get => targetGraphic as Image;
            set => targetGraphic = value;
        }

        /// <summary>Turning it off drops the selection if this object holds it.</summary>
        public bool interactable
        {
            get => _interactable;
            set
            {
                if (_interactable == value)
                    return;
                _interactable = value;
                if (!value && EventSystem.current != null && EventSystem.current.currentSelectedGameObject == gameObject)
                    EventSystem.current.SetSelectedGameObject(null);
            }
        }

        protected bool IsHighlighted() => _pointerInside;

        protected bool IsPressed() => _pointerDown;

        private bool _pointerInside;

        private bool _pointerDown;

        public virtual bool IsInteractable() => _interactable;

        public virtual void Select()
        {
            EventSystem system = EventSystem.current;
            if (system == null || system.alreadySelecting)
                return;
            system.SetSelectedGameObject(gameObject);
        }

        /// <summary>A left press selects the object (when it is interactable).</summary>
        public virtual void OnPointerDown(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left)
                return;
            if (IsInteractable() && EventSystem.current != null)
                EventSystem.current.SetSelectedGameObject(gameObject, eventData);
            _pointerDown = true;
        }

        public virtual void OnPointerUp(PointerEventData eventData)
        {
            if (eventData.button == PointerEventData.InputButton.Left)
                _pointerDown = false;
        }

        public virtual void OnPointerEnter(PointerEventData eventData) => _pointerInside = true;

        public virtual void OnPointerExit(PointerEventData eventData) => _pointerInside = false;

        public virtual void OnSelect(BaseEventData eventData) { }

        public virtual void OnDeselect(BaseEventData eventData) { }
    }
}
