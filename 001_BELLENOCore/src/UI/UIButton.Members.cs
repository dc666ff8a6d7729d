using UnityEngine;

namespace BELLENO.Core.UI
{
    /// <summary>
    /// The button's state and the members its state handling uses.
    /// </summary>
    public partial class UIButton
    {
        /// <summary>
        /// Set while pings shown on the button are to be ignored.
        /// </summary>
        public bool IgnorePing { get; set; }

        /// <summary>
        /// The look the button has taken.
        /// </summary>
        public UIButtonType ButtonType { get; private set; }

        public void SetType(UIButtonType type)
        {
            ButtonType = type;
            RefreshButton();
        }

        /// <summary>
        /// Selects the button, or leaves it unhighlighted.
        /// </summary>
        public void SetSelected(bool selected)
        {
            if (selected)
                SetSelected();
            else
                Unhighlight();
        }

        public void Highlight(bool highlighted)
        {
            if (highlighted)
                Highlight();
            else
                Unhighlight();
        }

        /// <summary>
        /// Sets the button's alpha at once; the duration is not used.
        /// </summary>
        public void Fade(float alpha, float duration)
        {
            CanvasGroup canvasGroup = GetComponent<CanvasGroup>();
            if (canvasGroup != null)
                canvasGroup.alpha = alpha;
        }

        /// <summary>
        /// Run with the button when the pointer enters or leaves it.
        /// </summary>
        public System.Action<UIButton> OnPointerEnterEvent;

        public System.Action<UIButton> OnPointerExitEvent;

        /// <summary>
        /// The tooltip a press of the button shows, handed to the pointer-down listener.
        /// </summary>
        public JALTETOR.Tooltip OnPointerDownEvent;

        private System.Action<JALTETOR.Tooltip> _onPointerDownListener;

        public void AddOnPointerDownListener(System.Action<JALTETOR.Tooltip> listener)
        {
            _onPointerDownListener += listener;
        }

        public void RemoveOnPointerDownListener()
        {
            _onPointerDownListener = null;
        }

        /// <summary>
        /// Puts a ping marker, named so it can be found again, at the position over the button.
        /// </summary>
        public void AddPingObject(Vector3 position, string name)
        {
            if (transform.Find(name) != null)
                return;
            GameObject pingObject = new GameObject(name);
            pingObject.transform.SetParent(transform, false);
            pingObject.transform.position = position;
            pingObject.AddComponent<PingComponent>().StartPing();
        }

        public void DestroyPingObject(string name)
        {
            Transform pingObject = transform.Find(name);
            if (pingObject != null)
                Destroy(pingObject.gameObject);
        }

        /// <summary>
        /// Links the direction to the target when the state makes it navigable; otherwise clears the link.
        /// </summary>
        public void UpdateNavigation(JALTETOR.UINavigation.EDirection direction, UINavigationFocus target, UINavigatableElement.EState state)
        {
            UINavigationFocus focus = state.HasFlag(UINavigatableElement.EState.Naviguable) ? target : null;
            switch (direction)
            {
                case JALTETOR.UINavigation.EDirection.Up: SetNavigationOnUp(focus); break;
                case JALTETOR.UINavigation.EDirection.Right: SetNavigationOnRight(focus); break;
                case JALTETOR.UINavigation.EDirection.Down: SetNavigationOnDown(focus); break;
                case JALTETOR.UINavigation.EDirection.Left: SetNavigationOnLeft(focus); break;
            }
        }

        /// <summary>
        /// Links the target in each direction the vector points to: x right (positive) or left
        /// (negative), y up or down.
        /// </summary>
        public void UpdateAllNavigations(UINavigationFocus target, UINavigatableElement.EState state, Vector3Int directions)
        {
            if (directions.x != 0)
                UpdateNavigation(directions.x > 0 ? JALTETOR.UINavigation.EDirection.Right : JALTETOR.UINavigation.EDirection.Left, target, state);
            if (directions.y != 0)
                UpdateNavigation(directions.y > 0 ? JALTETOR.UINavigation.EDirection.Up : JALTETOR.UINavigation.EDirection.Down, target, state);
        }

        /// <summary> Reads the mouse and updates the button's look now, for owners that drive its input. </summary>
        public void OnUpdateInput() => Update();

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

        /// <summary>
        /// Raised as a pointer goes down on the button.
        /// </summary>
        public UIEvent onPointerDown;

        /// <summary>
        /// Run when the button is submitted (confirm on a pad or keyboard).
        /// </summary>
        public System.Action SubmitCallback { get; set; }

        /// <summary>
        /// Run when the selection is cancelled while the button holds it.
        /// </summary>
        public System.Action CancelSelectCallback { get; set; }

        /// <summary>
        /// Run once the button's action has been carried out.
        /// </summary>
        public System.Action OnActionComplete;

        public event System.Action OnConfirmPressed;

        private System.Action<bool> _onChanged;

        /// <summary>
        /// Run when the button is pressed.
        /// </summary>
        public System.Action OnPressed { get; set; }

        /// <summary>
        /// The holder that lays out this button with its siblings.
        /// </summary>
        public JALTETOR.AttachButtonsToHolder ButtonHolder { get; set; } = new JALTETOR.AttachButtonsToHolder();

        /// <summary>
        /// Adds a listener for the selection changing, unless that listener is already added.
        /// </summary>
        public void AddOnChangedListenerOnce(System.Action<bool> listener)
        {
            if (_onChanged == null || System.Array.IndexOf(_onChanged.GetInvocationList(), listener) < 0)
                _onChanged += listener;
        }

        /// <summary>
        /// The tooltip text (or localisation key) the button describes itself with.
        /// </summary>
        public string InteractiveDescription { get; private set; }

        public void SetInteractiveDescription(string description)
        {
            InteractiveDescription = description;
        }

        public event System.Action OnCancelPressed;

        public event System.Action<bool> OnNextFrameScreenshotRequested;

        /// <summary>
        /// The dialogue shown when the button is pressed again while already selected.
        /// </summary>
        private GameObject _reselectDialogue;

        /// <summary>
        /// The button's label: its first text child.
        /// </summary>
        private TMPro.TMP_Text Label => GetComponentInChildren<TMPro.TMP_Text>(true);

        protected TMPro.TMP_Text _text => Label;

        /// <summary>
        /// The button's navigation focus: the button itself.
        /// </summary>
        public UINavigationFocus uiNavigationFocus => this;

        /// <summary>
        /// One visual state of the button: the icon it shows in that state.
        /// </summary>
        [System.Serializable]
        public class ButtonState
        {
            public IconSprite iconSprite = new IconSprite();
        }

        [System.Serializable]
        public class IconSprite
        {
            public UnityEngine.AddressableAssets.AssetReferenceT<Sprite> Reference { get; private set; }

            public void SetReference(UnityEngine.AddressableAssets.AssetReferenceT<Sprite> reference) => Reference = reference;
        }

        public ButtonState[] states = new ButtonState[0];

        /// <summary>
        /// Shows the button's current state again.
        /// </summary>
        public void RefreshTransitionState() => RefreshButton();

        private GameObject _targetGameObject;

        /// <summary>
        /// Shows the child of the given name as the button's target marker (none for null) and hides the previous one.
        /// </summary>
        public void SetTargetGameObject(string childName)
        {
            if (_targetGameObject != null)
                _targetGameObject.SetActive(false);
            Transform child = childName != null ? transform.Find(childName) : null;
            _targetGameObject = child != null ? child.gameObject : null;
            if (_targetGameObject != null)
                _targetGameObject.SetActive(true);
        }

        public CanvasGroup CanvasGroup => GetComponent<CanvasGroup>();

        /// <summary>
        /// The selectable on the button's object, whose colours show the button's states.
        /// </summary>
        public UnityEngine.UI.Selectable Component => GetComponent<UnityEngine.UI.Selectable>();

        public RectTransform RectTransform => transform as RectTransform;

        public override void OnSubmit(UnityEngine.EventSystems.BaseEventData eventData)
        {
            base.OnSubmit(eventData);
            SubmitCallback?.Invoke();
            OnConfirmPressed?.Invoke();
        }

        /// <summary>
        /// Replaces the click listeners with listener (none when null).
        /// </summary>
        public void SetListener(System.Action listener)
        {
            onClick.RemoveAllListeners();
            if (listener != null)
                onClick.AddListener(listener);
        }

        /// <summary>
        /// Whether the button shows as toggled on.
        /// </summary>
        public bool IsToggled { get; private set; }

        /// <summary>
        /// Sets the toggled look for the given sort/filter (none when null); a given onClick replaces the click listeners.
        /// </summary>
        public void SetIsToggled(object sortFilter, bool toggled, System.Action onClick = null)
        {
            IsToggled = toggled;
            if (onClick != null)
                SetListener(onClick);
        }

        /// <summary>
        /// Drops every click listener.
        /// </summary>
        public void Clear()
        {
            onClick.RemoveAllListeners();
        }

        /// <summary>
        /// Sets the click, secondary-click and highlight listeners anew; a null one leaves that event empty.
        /// </summary>
        public void Initialise(System.Action onClickAction, System.Action onSecondaryClickAction, System.Action onHighlightAction)
        {
            onClick.RemoveAllListeners();
            onSecondaryClick.RemoveAllListeners();
            onHighlight.RemoveAllListeners();
            if (onClickAction != null) onClick.AddListener(onClickAction);
            if (onSecondaryClickAction != null) onSecondaryClick.AddListener(onSecondaryClickAction);
            if (onHighlightAction != null) onHighlight.AddListener(onHighlightAction);
        }

        /// <summary>
        /// Shows the localised text of term on the label.
        /// </summary>
        public void SetLabel(string term)
        {
            SetText(new BELLENO.Core.Localisation.LocalisedString(term));
        }

        public void SetText(string text)
        {
            var label = Label;
            if (label != null)
                label.text = text;
        }

        public void SetText(BELLENO.Core.Localisation.LocalisedString text)
        {
            SetText(text?.GetLocalisedString());
        }

        /// <summary>
        /// Shows text on the label and sets whether the button is the selected one.
        /// </summary>
        public void Set(string text, bool selected)
        {
            SetText(text);
            isOn = selected;
        }

        /// <summary>
        /// Called with nothing to change: keeps the label and the selected state.
        /// </summary>
        public void Set()
        {
        }

        public void SetTextColours(Color colour)
        {
            var label = Label;
            if (label != null)
                label.color = colour;
        }

        public void SetOnReselectDialogue(GameObject dialogue)
        {
            _reselectDialogue = dialogue;
        }

        public void SetNavigation(UINavigationFocus onUp = null, UINavigationFocus onDown = null, UINavigationFocus onLeft = null, UINavigationFocus onRight = null)
        {
            if (onUp != null) SetNavigationOnUp(onUp);
            if (onDown != null) SetNavigationOnDown(onDown);
            if (onLeft != null) SetNavigationOnLeft(onLeft);
            if (onRight != null) SetNavigationOnRight(onRight);
        }

        /// <summary>
        /// Links this button and the next one below it, both ways.
        /// </summary>
        public void SetNextAvailableButton(UIButton next)
        {
            SetNavigationOnDown(next);
            if (next != null)
                next.SetNavigationOnUp(this);
        }

        public void SetCanvasInteractable(bool value)
        {
            var group = CanvasGroup;
            if (group != null)
                group.interactable = value;
        }

        public void SetVisibility(bool visible)
        {
            gameObject.SetActive(visible);
        }

        public void SetDisabled(bool disabled)
        {
            interactable = !disabled;
        }

        /// <summary>
        /// Starts or stops the ping of the button's ping component.
        /// </summary>
        public void SetPinging(bool pinging)
        {
            var ping = GetComponentInChildren<PingComponent>(true);
            if (ping == null)
                return;
            if (pinging)
                ping.StartPing();
            else
                ping.StopPing();
        }

        public bool IsFocused()
        {
            return IsHighlighted;
        }

        /// <summary>
        /// Handed the button's text widget, for its tooltip, each time the button takes the focus.
        /// </summary>
        public event System.Action<JALTETOR.WidgetText> OnFocusIn;

        protected override void OnFocusTaken()
        {
            var textWidget = GetComponentInChildren<JALTETOR.WidgetText>(true);
            if (textWidget != null)
                OnFocusIn?.Invoke(textWidget);
        }

        /// <summary> How the button treats pointer events. </summary>
        public UIPointerEventPriority PointerEventPriority { get; private set; }

        public void SetPointerEventPriority(UIPointerEventPriority priority) => PointerEventPriority = priority;
    }
}
