/*
 * Drives a UI button's look and pointer handling. An enum state picks one of six per-state sprite
 * and tint sets, and hover or navigation highlight picks that set's idle or hover variant.
 * RefreshButton repaints the child graphic from that pair; it runs on enable, on highlight changes
 * and on pointer enter and exit, while every state setter goes through setState. Each frame Update
 * samples the mouse buttons and passes an optional animation instance, built lazily from a
 * UIButtonAnimation asset, whether the button counts as active. Pointer down and up record which
 * mouse button went down and when.
 */
using System;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELLENO.Core.UI
{
    public partial class UIButton : UINavigationFocus, IPointerDownHandler, IPointerUpHandler, IUIAudioTrigger
    {
        #region Protected Mutators

        /// <summary>
        /// PrimaryPress and SecondaryPress call this before running their base behaviour; when it
        /// is null, no sound is triggered.
        /// </summary>
        public Action onTriggerSound { get; set; }

        /// <summary>
        /// Sprites and tints for one button state: serialized defaults plus runtime overrides that
        /// take precedence when set.
        /// </summary>
        [System.Serializable]
        private class ImageData
        {
            public Sprite GetIdle()
            {
                // Uses Unity object truthiness, so an unset or destroyed override falls back to
                // the serialized sprite.
                return OverrideIdle ? OverrideIdle : Idle;
            }

            public Sprite GetHover()
            {
                return OverrideHover ? OverrideHover : Hover;
            }

            public Color GetIdleTint()
            {
                // A null override falls back; for example, with OverrideIdleTint set to red the
                // idle tint is red whatever IdleTint holds.
                return OverrideIdleTint ?? IdleTint;
            }

            public Color GetHoverTint()
            {
                return OverrideHoverTint ?? HoverTint;
            }

            [SerializeField] private Sprite Idle;
            [SerializeField] private Sprite Hover;
            [SerializeField] private Color IdleTint;
            [SerializeField] private Color HoverTint;

            /// <summary>
            /// These overrides are written by SetStateImage and SetStateTint and read through the
            /// getters above.
            /// </summary>
            public Sprite OverrideIdle;
            public Sprite OverrideHover;
            public Color? OverrideIdleTint;
            public Color? OverrideHoverTint;
        }

        /// <summary>
        /// Holds one ImageData for each state that RefreshButton switches on.
        /// </summary>
        [System.Serializable]
        private class StateData
        {
            public ImageData Normal;
            public ImageData Selected;
            public ImageData Locked;
            public ImageData CallToAction;
            public ImageData Negative;
            public ImageData NegativeSelected;
        }

        public Graphic ChildGraphic => _childGraphic;

        #endregion

        protected override void Awake()
        {
            base.Awake();

            // The serialized default state is applied only when this flag is set; otherwise the
            // state is left as it is.
            if (_setDefaultStateOnAwake)
                setState(_defaultState);

            SanityCheckNavigation();
        }

        protected override void OnEnable()
        {
            base.OnEnable();

            // Repaints on enable so the graphic matches the current state and highlight.
            RefreshButton();
        }

        protected override void OnDisable()
        {
            base.OnDisable();

            // While disabled, Unity stops calling Update, so the animation is sent one inactive
            // update as the button goes away.
            if (_animationInstance != null)
                _animationInstance.Update(false);
        }

        void Update()
        {
            // These flags reflect buttons held anywhere on screen, and they overwrite whatever
            // OnPointerDown set on earlier frames.
            _mouseDownLeft = global::UnityEngine.Input.GetMouseButton(0);
            _mouseDownRight = global::UnityEngine.Input.GetMouseButton(1);

            // Normalises the mouse to screen fractions; for example, (960, 540) on a 1920x1080
            // screen gives (0.5, 0.5), which is inside.
            _MouseInBounds = new Rect(0, 0, 1, 1).Contains(
                new Vector2(global::UnityEngine.Input.mousePosition.x / Screen.width, global::UnityEngine.Input.mousePosition.y / Screen.height));

            // Active means hovered or highlighted (from RefreshButton), or any mouse button held
            // while highlighted.
            bool bActive = _active || ((_mouseDownLeft || _mouseDownRight) && IsHighlighted);

            // on initial state animate in setting everything to true.
            if (_animateWhenNotInteractable)
            {
                // Built once, on first need; with no animation asset, no instance is ever made and
                // no animation runs.
                if (_animation != null && _animationInstance == null)
                {
                    _animationInstance = _animation.Create(_animationRoot);
                }

                if (_animationInstance != null)
                {
                    _animationInstance.Update(bActive);
                }
            }
            else if (interactable)
            {
                // Without _animateWhenNotInteractable, the animation only advances while
                // interactable, so a non-interactable button keeps its last pose.
                if (_animation != null && _animationInstance == null)
                {
                    _animationInstance = _animation.Create(_animationRoot);
                }

                if (_animationInstance != null)
                {
                    _animationInstance.Update(bActive);
                }
            }
        }

        public override void Highlight()
        {
            // The child graphic is visible only while highlighted; Unhighlight hides it again.
            if (_childGraphic != null)
                ChildGraphic.gameObject.SetActive(true);

            RefreshButton();

            base.Highlight();
        }

        public override void Unhighlight()
        {
            if (_childGraphic != null)
                ChildGraphic.gameObject.SetActive(false);

            RefreshButton();

            base.Unhighlight();
        }

        public void ResetState()
        {
            // ResetState has the same effect as SetToDefaultStatus.
            setState(_defaultState);
        }

        public void SetSelected()
        {
            setState(EState.Selected);
        }

        public void SetLocked()
        {
            setState(EState.Locked);
        }

        /// <summary> The colour the label is drawn in. </summary>
        public JALTETOR.LabelConfig.Color LabelColor { get; private set; }

        public void SetLabelColor(JALTETOR.LabelConfig.Color color) => LabelColor = color;

        /// <summary> When set, the button takes input even while it looks locked. </summary>
        public bool BypassLockedState { get; set; }

        /// <summary> True when the focus is this button or one of its children. </summary>
        public bool ContainsFocus(UINavigationFocus focus) => focus != null && focus.transform.IsChildOf(transform);

        /// <summary> Locks the button, or gives it back its default look. </summary>
        public void SetLocked(bool locked)
        {
            // Unlocking returns the button to the serialized default state, not necessarily
            // Normal.
            if (locked)
                SetLocked();
            else
                ResetState();
        }

        public void SetNegative()
        {
            setState(EState.Negative);
        }

        public void SetNegativeSelected()
        {
            setState(EState.NegativeSelected);
        }

        public void SetButtonStatus(bool bLocked, bool bSelected = false)
        {
            // Locked maps to Negative, not Locked, and wins over selected: (true, true) gives
            // Negative and (false, true) gives Selected.
            if (bLocked)
                SetNegative();
            else if (bSelected)
                SetSelected();
            else
                ResetState();
        }

        public void SetButtonStatus(EState newState)
        {
            setState(newState);
        }

        public void SetToDefaultStatus()
        {
            setState(_defaultState);
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            // Any button other than Left reads the right-button flag.
            var pointerUp = eventData.button == PointerEventData.InputButton.Left ? _mouseDownLeft : _mouseDownRight;

            // did the pointer go down and up on this widget - not dragging or scrolling
            if (pointerUp && interactable && (Time.unscaledTime - _mouseDownTime < 0.5))
            {
                // A zero repeat leaves the timestamp alone. Otherwise the half-second check passes
                // until repeat seconds from now: with repeat 2 at time 10, _mouseDownTime becomes
                // 11.5, and a release before 12 still passes.
                if (_repeatInSeconds != 0)
                {
                    if (_mouseDownLeft)
                        _mouseDownTime = Time.unscaledTime + _repeatInSeconds - 0.5f;
                    else if (_mouseDownRight)
                        _mouseDownTime = Time.unscaledTime + _repeatInSeconds - 0.5f;
                }
            }

            // Both flags are cleared on every release, whichever button it was.
            _mouseDownRight = false;
            _mouseDownLeft = false;
        }

        public virtual void OnPointerDown(PointerEventData eventData)
        {
            // Both listeners fire only while interactable, but the press time below is recorded
            // either way.
            if (interactable)
                onPointerDown.Invoke();
            if (interactable)
                _onPointerDownListener?.Invoke(OnPointerDownEvent);

            // Middle-button presses set neither flag nor the timestamp.
            if (eventData.button == PointerEventData.InputButton.Right)
            {
                _mouseDownRight = true;
                _mouseDownTime = Time.unscaledTime;
            }
            else if (eventData.button == PointerEventData.InputButton.Left)
            {
                _mouseDownLeft = true;
                _mouseDownTime = Time.unscaledTime;
            }
        }

        public override void OnPointerEnter(PointerEventData data)
        {
            // Ignored while not interactable, so _hoverActive keeps whatever value it last had.
            if (interactable)
            {
                _hoverActive = true;
                RefreshButton();
                OnPointerEnterEvent?.Invoke(this);
            }
        }

        public override void OnPointerExit(PointerEventData data)
        {
            if (interactable)
            {
                _hoverActive = false;
                RefreshButton();
                OnPointerExitEvent?.Invoke(this);
            }
        }

        public override void PrimaryPress()
        {
            if (onTriggerSound != null)
                onTriggerSound();

            base.PrimaryPress();
        }

        public override void SecondaryPress()
        {
            if (onTriggerSound != null)
                onTriggerSound();

            base.SecondaryPress();
        }

        protected virtual void RefreshButton()
        {
            // A button without a child graphic is never repainted.
            if (_childGraphic == null) return;

            // This is the same _active that Update reads to drive the animation.
            _active = _hoverActive || IsHighlighted;

            // Sprites apply only when the graphic is an Image; tints apply to any Graphic.
            var image = _childGraphic as Image;

            // For example, Selected while hovered uses Selected's hover sprite and hover tint;
            // when not hovered or highlighted it uses the idle pair.
            switch (state)
            {
                case EState.Normal:
                    if (image != null) image.sprite = _active ? _stateData.Normal.GetHover() : _stateData.Normal.GetIdle();
                    _childGraphic.color = _active ? _stateData.Normal.GetHoverTint() : _stateData.Normal.GetIdleTint();
                    break;
                case EState.Selected:
                    if (image != null) image.sprite = _active ? _stateData.Selected.GetHover() : _stateData.Selected.GetIdle();
                    _childGraphic.color = _active ? _stateData.Selected.GetHoverTint() : _stateData.Selected.GetIdleTint();
                    break;
                case EState.Locked:
                    if (image != null) image.sprite = _active ? _stateData.Locked.GetHover() : _stateData.Locked.GetIdle();
                    _childGraphic.color = _active ? _stateData.Locked.GetHoverTint() : _stateData.Locked.GetIdleTint();
                    break;
                case EState.CallToAction:
                    if (image != null) image.sprite = _active ? _stateData.CallToAction.GetHover() : _stateData.CallToAction.GetIdle();
                    _childGraphic.color = _active ? _stateData.CallToAction.GetHoverTint() : _stateData.CallToAction.GetIdleTint();
                    break;
                case EState.Negative:
                    if (image != null) image.sprite = _active ? _stateData.Negative.GetHover() : _stateData.Negative.GetIdle();
                    _childGraphic.color = _active ? _stateData.Negative.GetHoverTint() : _stateData.Negative.GetIdleTint();
                    break;
                case EState.NegativeSelected:
                    if (image != null) image.sprite = _active ? _stateData.NegativeSelected.GetHover() : _stateData.NegativeSelected.GetIdle();
                    _childGraphic.color = _active ? _stateData.NegativeSelected.GetHoverTint() : _stateData.NegativeSelected.GetIdleTint();
                    break;
            }
        }

        private void SetTintColor(Color tint)
        {
            if (_childGraphic != null)
                _childGraphic.color = tint;
        }

        public void SetStateTint(EState state, Color? idleTint, Color? hoverTint)
        {
            // Passing null for a tint falls back to the serialized one; the graphic changes only
            // at the next RefreshButton.
            var data = getStateData(state);
            data.OverrideIdleTint = idleTint;
            data.OverrideHoverTint = hoverTint;
        }

        public void SetStateImage(EState state, Sprite idleSprite, Sprite hoverSprite)
        {
            var data = getStateData(state);
            data.OverrideIdle = idleSprite;
            data.OverrideHover = hoverSprite;
        }

        #region Variables

        [SerializeField]
        Graphic _childGraphic;

        [SerializeField] bool _setDefaultStateOnAwake;
        [SerializeField] EState _defaultState;

        [SerializeField] StateData _stateData;

        [SerializeField] UIButtonAnimation _animation;
        [SerializeField] RectTransform _animationRoot;

        /// <summary>
        /// Zero disables the repeat window in OnPointerUp.
        /// </summary>
        [SerializeField] float _repeatInSeconds;

        [SerializeField]
        private bool _animateWhenNotInteractable;

        /// <summary>
        /// Hover or highlight, as recomputed by RefreshButton.
        /// </summary>
        private bool _active;
        private bool _hoverActive;
        private bool _mouseDownLeft;
        private bool _mouseDownRight;
        /// <summary>
        /// In unscaled time, so pausing or slowing time scale does not affect the half-second
        /// check.
        /// </summary>
        private float _mouseDownTime;

        private UIButtonAnimationInstance _animationInstance;

        #endregion
    }
}
