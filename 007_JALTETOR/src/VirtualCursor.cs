/*
 * Declares a Unity component for an on-screen cursor. It holds references assigned in the
 * inspector (animators, a rect transform, scale settings, an outline image and an addressable
 * sprite) and private state for the current focus, animation state, overlay and scaling. Code
 * elsewhere reaches it through the static Instance property, which only this class can set. Two
 * nested enums name the cursor's states and overlays.
 */
namespace JALTETOR;

public class VirtualCursor : UnityEngine.MonoBehaviour
{
    private bool _enabled;

    /// <summary>
    /// Public, so Unity serializes it and any caller can set it directly, unlike the private flags
    /// around it.
    /// </summary>
    public bool _snapNextFrame;

    private bool _visible;

    /// <summary>
    /// SerializeField lets Unity store and inspector-assign these private references without making
    /// them public.
    /// </summary>
    [UnityEngine.SerializeField]
    private UnityEngine.Animator _animator;

    [UnityEngine.SerializeField]
    private UnityEngine.Animator _overlayAnimator;

    [UnityEngine.SerializeField]
    private UnityEngine.RectTransform _rectTransform;

    [UnityEngine.SerializeField]
    private UIScaleConfig _uiScaleConfig;

    [UnityEngine.SerializeField]
    private BELLENO.Game.UIScalarComponent _scalarComponent;

    [UnityEngine.SerializeField]
    private float _positionInterpRate;

    [UnityEngine.SerializeField]
    private float _stateBlendTime;

    [UnityEngine.SerializeField]
    private UnityEngine.AddressableAssets.AssetReferenceT<UnityEngine.Sprite> _outlineSprite;

    [UnityEngine.SerializeField]
    private UnityEngine.UI.Image _outlineImage;

    private IHUDElement _parentElement;

    /// <summary>
    /// Public field kept alongside the private _parentElement, so outside code can assign it
    /// without going through a method.
    /// </summary>
    public IHUDElement Parent;

    private UnityEngine.Vector2 _drawPosition;

    private UnityEngine.Vector2 _drawSize;

    private VirtualCursor.EState _currentAnimState;

    private UnityEngine.Vector2 _originalSize;

    private UnityEngine.RectTransform _currentFocus;

    private BELLENO.Core.UI.UINavigationFocus _currentFocusComponent;

    private BELLENO.Core.UI.UINavigationFocusCursorStyle _currentFocusStyle;

    private UINavigableElement _currentHUDElement;

    private bool _refreshAnim;

    /// <summary>
    /// Static readonly, so it can be assigned only in a field initializer or the static
    /// constructor, and all instances share it.
    /// </summary>
    private static readonly System.Collections.Generic.Dictionary<
        VirtualCursor.EState,
        int
    > _stateToHash;

    private BELLENO.Core.UI.UINavigationFocus _focusBeforeWorldCursor;

    private BELLENO.Core.UI.UINavigationFocus _lastActiveFocusBeforeWorldCursor;

    private VirtualCursor.EOverlay _currentOverlay;

    private int _currentScalingResolution;

    private BELLENO.Core.UI.UINavigationFocus _savedFocus;

    private IHUDElement _savedParent;

    private UnityEngine.Canvas _canvas;

    private int _defaultSortOrder;

    /// <summary>
    /// Unity does not serialize auto-properties, so this value is not saved with the scene or
    /// prefab.
    /// </summary>
    public UnityEngine.Vector2 Position { get; set; }

    public bool Enabled
    {
        get => default;
        set { }
    }

    public bool Visible
    {
        get => default;
        set { }
    }

    public UnityEngine.RectTransform CurrentFocus => null;

    public BELLENO.Core.UI.UINavigationFocus CurrentFocusComponent => null;

    /// <summary>
    /// The private setter means only VirtualCursor code can assign the shared instance.
    /// </summary>
    public static VirtualCursor Instance { get; private set; }

    /// <summary>
    /// default(EState) is Point, the zero-valued first member.
    /// </summary>
    public VirtualCursor.EState CurrentState => default(VirtualCursor.EState);

    public BELLENO.Core.UI.UINavigationFocus FocusBeforeWorldCursor => null;

    public bool MenuWorldCursorActive => default;

    public bool ForceHideState { get; private set; }

    public void ClearPreviousFocus() { }

    public void ChangeFocusToWorldCursor(IHUDElement parent) { }

    public BELLENO.Core.UI.UINavigationFocus ReturnFocusFromWorldCursor() => null;

    public void RemoveWorldCursorFromStack() { }

    public void Snap() { }

    public void JumpToCurrentFocus() { }

    /// <summary>
    /// Unity calls Awake once when the component loads, before the first Update.
    /// </summary>
    private void Awake() { }

    private void OnControllerTypeChanged() { }

    private void Destroy() { }

    /// <summary>
    /// Unity calls OnDestroy when the component or its GameObject is destroyed. The private Destroy
    /// method above is not a Unity message.
    /// </summary>
    private void OnDestroy() { }

    /// <summary>
    /// Unity calls Update every frame, and LateUpdate runs after every Update in that frame.
    /// </summary>
    private void Update() { }

    private void InterpolateCursor(float t) { }

    private void LateUpdate() { }

    public void ForceHide() { }

    public void ClearForceHide() { }

    /// <summary>
    /// When force is omitted, callers get false.
    /// </summary>
    public void SetCursorState(VirtualCursor.EState state, bool force = false) { }

    private void SetCursorScaling(
        Preferences.GamePreferences.UIScalingOption scalingOption
    ) { }

    private void ResetCursorScaling() { }

    private void SetCursorScalingInternal(int resolution) { }

    public void SetFocus(BELLENO.Core.UI.UINavigationFocus newFocus) { }

    private void SetCurrentFocus(BELLENO.Core.UI.UINavigationFocus newFocus) { }

    private void RefreshCurrentNavigationFocus() { }

    /// <summary>
    /// The delegate is passed by ref because += and -= build a new delegate instance. Without ref,
    /// the caller's field would keep the old one.
    /// </summary>
    public void BindFocusChangedEvent(ref System.Action<IHUDElement> focusChangedEvent) { }

    public void UnbindFocusChangedEvent(ref System.Action<IHUDElement> focusChangedEvent) { }

    public void FocusHUD(IHUDElement newFocus) { }

    private void OnHUDFocusChanged(IHUDElement newFocus) { }

    private void OnHUDElementFocusChanged(BELLENO.Core.UI.UINavigationFocus newFocus) { }

    public void OverrideCursorParent(IHUDElement parent) { }

    /// <summary>
    /// The overload without a parameter can be called when no explicit focus is supplied.
    /// </summary>
    public void OverrideCursorLastFocus() { }

    public void OverrideCursorLastFocus(BELLENO.Core.UI.UINavigationFocus focus) { }

    public void SaveFocusAndParent() { }

    public void RestoreFocusAndParent() { }

    public bool IsPreviousFocusValid() => default;

    public void SetCursorOverlay(VirtualCursor.EOverlay overlay, bool force) { }

    public void SetCursorOverlayPlayback(float normalizedTime) { }

    public void OverEverything(bool duringLoading) { }

    static VirtualCursor() { }

    /// <summary>
    /// ushort is the backing type. Members take implicit values from 0 (None) to 8
    /// (TransitionFromOverview).
    /// </summary>
    public enum EOverlay : ushort
    {
        None,
        Pause,
        Play,
        TimeSlowDown,
        TimeNormal,
        TimeSpeedUp,
        TransitionToOverview,
        CancelTransitionToOverview,
        TransitionFromOverview,
    }

    /// <summary>
    /// Members take implicit int values from 0 (Point) to 10 (UIObjectivesButtons). These are the
    /// keys of _stateToHash.
    /// </summary>
    public enum EState
    {
        Point,
        Select,
        RoomAdd,
        RoomSub,
        RoomMove,
        RoomMoving,
        UI,
        UICurved,
        UISmall,
        HoldingStaff,
        UIObjectivesButtons,
    }
}
