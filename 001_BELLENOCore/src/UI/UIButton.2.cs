using UnityEngine;

namespace BELLENO.Core.UI
{
    /// <summary>
    /// The button's state and the members its state handling uses.
    /// </summary>
    public partial class UIButton
    {
        /// <summary>
        /// Whether the mouse is inside the screen this frame.
        /// </summary>
        private bool _MouseInBounds;

        /// <summary>
        /// The button's look state, kept as the focus's current state.
        /// </summary>
        private EState state
        {
            get => CurrentState;
            set => CurrentState = value;
        }

        /// <summary>
        /// Highlight shows the child graphic and Unhighlight hides it, so the graphic being shown is
        /// the highlight.
        /// </summary>
        private bool IsHighlighted => _childGraphic != null && _childGraphic.gameObject.activeSelf;

        /// <summary>
        /// Whether the button is the selected one of its option group.
        /// </summary>
        public bool isOn
        {
            get => state == EState.Selected;
            set => setState(value ? EState.Selected : _defaultState);
        }

        /// <summary>
        /// Told by its option group which button is now selected (null for none).
        /// </summary>
        public void OnSelectionChange(UIButton selected)
        {
            isOn = selected == this;
        }

        private void setState(EState newState)
        {
            state = newState;
            RefreshButton();
        }

        private ImageData getStateData(EState forState)
        {
            switch (forState)
            {
                case EState.Selected: return _stateData.Selected;
                case EState.Locked: return _stateData.Locked;
                case EState.CallToAction: return _stateData.CallToAction;
                case EState.Negative: return _stateData.Negative;
                case EState.NegativeSelected: return _stateData.NegativeSelected;
                default: return _stateData.Normal;
            }
        }

        /// <summary>
        /// Warns about navigation links that lead back to this button, which would trap the focus.
        /// </summary>
        private void SanityCheckNavigation()
        {
            NavConnection navigation = Navigation;
            if (navigation.OnUp == this || navigation.OnDown == this || navigation.OnLeft == this || navigation.OnRight == this)
                Debug.LogWarning($"{name}: a navigation link of the button leads back to itself.");
        }

        /// <summary>
        /// The click event; returned by reference, so listeners reach the button's own event.
        /// </summary>
        public ref UIEvent OnClick => ref onClick;

        public bool Interactable
        {
            get => interactable;
            set => interactable = value;
        }

        public bool ButtonInteractable
        {
            get => interactable;
            set => interactable = value;
        }

        public void SetInteractable(bool value)
        {
            interactable = value;
        }

        public bool Visible => !IsHidden;

        /// <summary>
        /// Runs callback when the button is selected by a click (or a submit).
        /// </summary>
        public void SetSelectEvent(System.Action callback)
        {
            onClick.AddListener(callback);
        }

        public void OnButtonSelect(System.Action callback)
        {
            onClick.AddListener(callback);
        }
    }
}
