/*
 * An AnimatedMenuBase menu that overrides the base flags so it neither takes focus when opened nor
 * closes other menus. It keeps serialized scene references for a scrolling list of objective
 * views, several buttons, sprites, localized strings, animation curves and durations, and two
 * addressable menu prefabs. At runtime, a map from each Objective to its ObjectiveView and a list
 * of objective and number pairs hold the list's state. A nested serializable type switches images
 * on or off to match the menu's focus state, and the class exposes three parameterless events for
 * listeners.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using I2.Loc;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;
using JALTETOR.ObjectiveEvents;
using UnityEngine.ResourceManagement.ResourceProviders;
using TMPro;
using BELLENO.Core;
using BELLENO.Core.Analytics;
using BELLENO.Core.UI;
using BELLENO.Core.UI.LayoutGroup;
using BELLENO.Core.Utils;
using UnityEngine.InputSystem;

namespace JALTETOR;

public class ObjectivesUI : AnimatedMenuBase
{
    /// <summary>
    /// Raised when every campus goal is complete.
    /// </summary>
    public event Action OnAllCampusGoalsComplete;

    /// <summary>
    /// The private setter leaves only this class able to change the flag; it starts false,
    /// ShowContinueButton sets it to true, and no member here sets it back to false.
    /// </summary>
    public bool ContinueButtonShown { get; private set; }

    /// <summary>
    /// Calling this again has no further effect, because the flag simply stays true.
    /// </summary>
    public void ShowContinueButton() => ContinueButtonShown = true;

    /// <summary>
    /// Each entry pairs one Image with two flags, so an image can be visible only when focused,
    /// only when unfocused, in both states or in neither; being serializable lets the _focusImages
    /// array be filled in the inspector.
    /// </summary>
    [Serializable]
    private class FocusChangeImage
    {
        public Image Image;
        public bool ShowWhenFocused;
        public bool ShowWhenNotFocused;

        public void ChangeFocus(bool focused)
        {
            // The false default is always overwritten, since both branches below assign the flag.
            bool showImage = false;

            if (focused)
                showImage = ShowWhenFocused;
            else
                showImage = ShowWhenNotFocused;

            // Only the Image component's rendering is toggled, not its GameObject; Image must be
            // assigned, or this line throws. For example, with ShowWhenFocused true and
            // ShowWhenNotFocused false, ChangeFocus(true) enables the image and ChangeFocus(false)
            // disables it.
            Image.enabled = showImage;
        }
    }

    public event Action SubmenuOpen;

    public event Action SubmenuClosed;

    /// <summary>
    /// Returning false keeps this menu from requesting navigation focus as it opens.
    /// </summary>
    public override bool ShouldFocusOnOpen => false;
    /// <summary>
    /// Read-only access to the serialized root panel, so callers cannot replace the reference.
    /// </summary>
    public GameObject RootPanel => _rootPanel;

    /// <summary>
    /// Calls only the base Awake, so the base class setup still runs for this menu.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
    }

    /// <summary>
    /// Returning false lets this menu open while other menus stay open.
    /// </summary>
    public override bool ShouldCloseOtherMenus => false;
    /// <summary>
    /// Starts false, and only this class can change it.
    /// </summary>
    public bool ShowObjectives { get; private set; } = false;

    [SerializeField] private GameObject _rootPanel;
    [SerializeField] private RectTransform _rootContent;
    [SerializeField] private RectTransform _scrollRectTransform;
    [SerializeField] private ScrollRect _scrollRect;
    [SerializeField] private CanvasGroup _objectiveFadeGroup;
    [SerializeField] private ObjectiveView _prefabListItem;
    [SerializeField] private PelteNiaLayoutGroup _layoutGroup;
    [SerializeField] private UIButton _objectivesListButton;
    [SerializeField] private Image _objectivesListImage;
    [SerializeField] private Sprite _minimiseSprite;
    [SerializeField] private Sprite _maximiseSprite;
    [SerializeField] private TooltipSpawner _objectivesListTooltipSpawner;
    [SerializeField] private LocalizedString _showListString;
    [SerializeField] private LocalizedString _hideListString;
    [SerializeField] private UIButton _careerGoalsButton;
    [SerializeField] private UIButton _weeklyChallengesButton;
    [SerializeField] private UIButton _leaderboardsButton;
    [SerializeField] private int[] _viewOrderIDs;
    [SerializeField] private FocusChangeImage[] _focusImages;
    [SerializeField] private GameObject _prefabSelectCampus;
    [SerializeField] private Transform _rootRewardsAvailable;

    [SerializeField]
    private RectTransformAnimator _rectTransformAnimator;

    /// <summary>
    /// This curve is paired with _objectiveFadeTime below, and _translationCurve is paired with
    /// _translationTime.
    /// </summary>
    [SerializeField] private AnimationCurve _objectiveFadeCurve;
    [SerializeField] private AnimationCurve _translationCurve;
    /// <summary>
    /// Both durations default to one second when no other value is set in the inspector.
    /// </summary>
    [SerializeField] private float _objectiveFadeTime = 1.0f;
    [SerializeField] private float _translationTime = 1.0f;

    /// <summary>
    /// This and _leaderboardsMenu are Addressables references that must be loaded asynchronously
    /// before use, rather than direct prefab links.
    /// </summary>
    [SerializeField]
    private AssetReferenceT<GameObject> _careerHubMenu;

    [SerializeField] private AssetReferenceT<GameObject> _leaderboardsMenu;

    private bool _openingMenu = false;
    /// <summary>
    /// Holds the async load handle of type AsyncOperationHandle&lt;GameObject&gt;, so the loaded
    /// instance can later be reached or released through the same handle.
    /// </summary>
    private AsyncOperationHandle<GameObject> _operationHandle;

    /// <summary>
    /// Keyed by Objective, so each objective has at most one view, and Dictionary.Add would throw
    /// on a duplicate key.
    /// </summary>
    private Dictionary<Objective, ObjectiveView> _objectiveViewList =
        new Dictionary<Objective, ObjectiveView>();

    /// <summary>
    /// Each entry pairs an objective with an integer, which is the shape needed to sort objectives
    /// by a number.
    /// </summary>
    private List<Tuple<Objective, int>> _sortedObjectives;
    private Vector3 _originalScrollRectPosition;
    private bool _isMetamap;
    private GameObject _viewSelectCampus;
    private bool _enableLeaderboardButton;
    private bool _isSubscribedToPlatformEvent;
    private bool _ugcRequested;
    /// <summary>
    /// Keeping the coroutine handle allows a running translation to be stopped with StopCoroutine
    /// before another one starts.
    /// </summary>
    private Coroutine _translateObjectiveCoroutine;

    public void Setup(bool metamap)
    {
    }

    private void RefreshLeaderboardButton()
    {
    }

    private void RefreshRewardsAvailable()
    {
    }

    private void CareerGoalCompleted(CareerGoalInstance goal)
    {
    }

    private void CareerGoalClaimed(CareerGoalInstance goal)
    {
    }

    public override void OpenMenu()
    {
    }
    
    private void OnLocalize()
    {
    }

    public override void CloseMenu(IHUDElement requestFrom = null)
    {
    }
    
    public override void Destroy()
    {
    }

    public void FocusMenu()
    {
    }

    public override void SetFocus(UINavigationFocus focus)
    {
    }

    public override void OnHUDRequestClose(IHUDElement element = null)
    {
    }

    public override void UpdateInput()
    {
    }


    private void ObjectivesListTooltipDataProvider(Tooltip tooltipIn)
    {
    }

    private void SetFocusImages(bool focused)
    {
    }

    private void OnClickObjectivesList()
    {
    }

    private void OnClickCareerGoals()
    {
    }

    private void OnClickWeeklyChallenges()
    {
    }

    private IEnumerator HandleConnectionRequest()
    {
        return null;
    }

    private void OnClickLeaderboards()
    {
    }

    private void OpenLeaderboards(bool permitted)
    {
    }

    private void OpenCareerHub(CareerHubMenu.ECareerHubState state)
    {
    }

    private void OnObjectiveStarted(Started e)
    {
    }

    private void OnObjectiveProgress(Progressed e)
    {
    }

    private void OnObjectiveDestroyed(Destroyed e)
    {
    }

    private static SharedPrefabPool GetPrefabPool()
    {
        return null;
    }

    private ObjectiveView CreateObjectiveView(Objective objective)
    {
        return null;
    }

    private void UpdateObjectivesViewOrder()
    {
    }

    private void OnTaskViewsChanged()
    {
    }

    private void RefreshObjectivesNavigation()
    {
    }
    
    private UINavigationFocus SetNavigationFocus(UINavigationFocus previousFocus, UINavigationFocus currentFocus)
    {
        return null;
    }

    private void OnObjectiveViewHighlight(UINavigationFocus focus)
    {
    }

    private ObjectiveView GetPrefab(ObjectiveDefinition definition)
    {
        return null;
    }

    private void UpdateObjectiveView(Objective objective)
    {
    }

    public void HideObjectiveView(Objective objective)
    {
    }

    public void UnhideObjectiveView(Objective objective)
    {
    }

    public void DestroyObjectiveView(Objective objective)
    {
    }

    bool AnyObjectivesVisible()
    {
        return false;
    }

    IEnumerator TranslateObjectivesUI()
    {
        return null;
    }

    IEnumerator FadeObjectives(float alphaTarget)
    {
        return null;
    }

    protected override void Update()
    {
    }

    private void UpdateSelectCampusMessage()
    {
    }

    private bool AnyCareerGoalsPinned()
    {
        return false;
    }

    private void RefreshConnectivityState(ConnectivityState state)
    {
    }

    private bool ShouldShowRewardsIcon()
    {
        return false;
    }
}
