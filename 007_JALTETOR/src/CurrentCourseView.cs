/*
 * Drives one course card in a course management menu: it shows the course's name, thumbnail, icon,
 * level, tuition fee and student intake, plus an upgrade-info panel that folds open and shut and
 * holds one upgrade button per feature. Setup must run before SetCourse, because SetCourse uses
 * the course manager that Setup fetches. Setup also subscribes to the manager's pending-change
 * event, which is what calls RefreshVisuals for the matching course. The caller passes the current
 * navigation focus to UpdateInput, which maps proxy focus onto the real buttons. It then uses
 * _upgradeAnimState and _focusingUpgradeButtons to decide whether up, down or edit input closes
 * the panel, leaves it, or acts on an upgrade button, and it tells the parent menu which child
 * holds focus. Showing and hiding the panel is one coroutine that moves a shared progress value
 * between 0 and 1, so a reversed animation resumes from wherever the last one stopped.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using I2.Loc;
using Rewired;
using TMPro;
using BELLENO;
using BELLENO.Core.Localisation;
using BELLENO.Core.UI;
using BELLENO.Core.UI.LayoutGroup;
using BELLENO.Game;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;
using LocalisedGameString = BELLENO.Core.Localisation.LocalisedString;

namespace JALTETOR
{
    public class CurrentCourseView : MonoBehaviour
    {
        /// <summary>
        /// FormerlySerializedAs makes Unity load data saved under the name _courseName into this
        /// field. SetCourse writes the same localised name to this label and the ready-to-start
        /// one.
        /// </summary>
        [SerializeField, FormerlySerializedAs ( "_courseName" )] private TMP_Text _courseNameForStartedLayout = default;
        [SerializeField] private TMP_Text _courseNameForReadyToStartLayout = default;
        [SerializeField] private Image _courseIcon = default;
        [SerializeField] private Image _courseThumb = default;
        [SerializeField] private Image _levelBanner = default;
        [SerializeField] private UIButton _bodyButton = default;
        [SerializeField] private UIButton _incrementLevelButton = default;
        [SerializeField] private UIButton _decrementLevelButton = default;
        [SerializeField] private UINavigationFocus _incrementLevelButtonProxy = default;
        [SerializeField] private UINavigationFocus _decrementLevelButtonProxy = default;
        [SerializeField] private UIButton _editButton = default;
        [SerializeField] private InputDeviceFilterComponent _editButtonPlatformActionImageActiveFilter = default;
        [SerializeField] private UIButton _unstartButton = default;
        [SerializeField] private InputDeviceFilterComponent _unstartButtonPlatformActionImageActiveFilter = default;
        [SerializeField] private GameObject _changesBorder = default;
        [SerializeField] private GameObject _toBeStartedBorder = default;
        /// <summary>
        /// When true, RefreshVisuals stops after the level number, arrow and max-level marker. The
        /// edit button stays hidden, the level buttons and upgrade items are not updated, and
        /// feature changes trigger no refresh.
        /// </summary>
        [SerializeField] private bool _ignoreDetailedVisuals = false;

        /// <summary>
        /// The upgraded banner and text colours are used when the course can level up by one or can
        /// raise its level only. The upgraded text colour also marks a tuition fee that drops.
        /// </summary>
        [SerializeField] private Color _baseLevelBannerColour;
        [SerializeField] private Color _upgradedLevelBannerColour;
        [SerializeField] private Color _baseLevelTextColour;
        [SerializeField] private Color _upgradedLevelTextColour;
        [SerializeField] private Material _negativeIntakeMaterial;
        [SerializeField] private TMP_Text _upgradePointCostText = default;
        [SerializeField] private TMP_Text _courseLevelDisplayText = default;
        [SerializeField] private Image _courseUpgradeBackground = default;
        /// <summary>
        /// Start and end colours of the short flash played on the upgrade background after a level
        /// up or level down.
        /// </summary>
        [SerializeField] private Color _courseUpgradeBackgroundAffordColour = default;
        [SerializeField] private Color _courseUpgradeBackgroundCantAffordColour = default;
        [SerializeField] private Color _courseUpgradeBackgroundDisabledColour = default;
        [SerializeField] private GameObject _upgradeArrow = default;
        [SerializeField] private GameObject _maxLevelContainer = default;

        /// <summary>
        /// RefreshVisuals and UpdateInput enumerate the CourseUpgradeButton children of this group.
        /// Cleanup unsubscribes each of them.
        /// </summary>
        [SerializeField] private PelteNiaLayoutGroup _upgradePanelLayoutGroup = default;

        /// <summary>
        /// Compared by reference in RefreshVisuals, so the item on this transform stays visible
        /// whatever the feature settings.
        /// </summary>
        [SerializeField] private RectTransform _tuitionFeeUpgradeItem = default;
        [SerializeField] private RectTransform _applicantsUpgradeItem = default;
        [SerializeField] private RectTransform _learningRateUpgradeItem = default;
        [SerializeField] private RectTransform _hiringAndTrainingUpgradeItem = default;
        [SerializeField] private LocalisedGameString _qualificationMaxLevelTitleLocalisedString = default;
        [SerializeField] private LocalisedGameString _applicantsTitleLocalisedString = default;
        [SerializeField] private LocalisedGameString _statDisplayFormatLocalisedString = default;

        [SerializeField] private TMP_Text _upgradeTuitionFeeValueText = default;
        [SerializeField] private TMP_Text _currentAndupgradedApplicantsText = default;

        [SerializeField] private TMP_Text _upgradeLearningRateValueText = default;
        [SerializeField] private TMP_Text _currentAndUpgradedQualificationText = default;

        [SerializeField] private TMP_Text _studentIntakeText;

        /// <summary>
        /// Panel animation settings. Lerp time is the number of seconds a full 0 to 1 run takes.
        /// Lerp height is the downward y offset of the collapsed panel. The curve maps progress to
        /// both the y scale and the y position.
        /// </summary>
        [SerializeField] private RectTransform _upgradeInfoPanelToAnimate;
        [SerializeField] private float _upgradeInfoLerpTimeSeconds;
        [SerializeField] private float _upgradeInfoPanelLerpHeight;
        [SerializeField] private AnimationCurve _upgradeInfoShowHideCurve;

        public UINavigationFocus BodyButton => _bodyButton;
        public UINavigationFocus EditButton => _editButton;
        public UINavigationFocus IncrementLevelButton => _incrementLevelButton;
        public UINavigationFocus DecrementLevelButton => _decrementLevelButton;
        /// <summary>
        /// Returns -1 when no course is set, for example after SetCourse(null) or Cleanup.
        /// </summary>
        public int CourseID => _course == null ? -1 : _course.CourseID;
        public CourseConfig Course => _course;

        /// <summary>
        /// Receives ChildFocusBeingHandled updates from the input and pointer handlers.
        /// </summary>
        private CourseManagementMenu _parentHub;
        private CourseManager _courseManager;
        private CourseConfig _course;
        /// <summary>
        /// May be null; OnPressEditCourse invokes it with the null-conditional operator.
        /// </summary>
        private Action<CourseConfig> _onEditCallback;

        private UINavigationFocus _lastKnownFocus;
        /// <summary>
        /// True when either level button is interactable. UpdateInput and OnMenuFocusChanged
        /// recompute it. RefreshVisuals reads it for the arrow and the edit button before it sets
        /// the level buttons' interactable flags, so it sees the value from the last input or focus
        /// update.
        /// </summary>
        private bool _upgradesEnabled;
        /// <summary>
        /// Captured in SetCourse. When both this and _initialCourseLevel are 0, RefreshVisuals
        /// shows the to-be-started border. Cleanup resets only _initialCourseLevel.
        /// </summary>
        private int _temporaryUpgradeCount;
        private int _initialCourseLevel;

        /// <summary>
        /// Hidden means the panel is collapsed and inactive. OnHideUpgradeInformation marks a
        /// reverse run as Showing, and only the end of that coroutine, ForceHideUpgradeInfo,
        /// SetCourse or OnPressUnstart set Hidden.
        /// </summary>
        private HoverAnimState _upgradeAnimState = HoverAnimState.Hidden;
        private bool _hideNextFrame = false;
        /// <summary>
        /// Panel animation progress, where 0 is collapsed and 1 is fully open. Both directions
        /// share it, so a reversal continues from the current value.
        /// </summary>
        private float _upgradeAnimProgress = 0.0f;
        private WaitForEndOfFrame _waitForEndOfFrame = new WaitForEndOfFrame();
        /// <summary>
        /// Kept so the next run can be stopped before starting another. It is not cleared when a
        /// coroutine finishes, and StopCoroutine is then called on a finished one.
        /// </summary>
        private Coroutine _upgradeInfoAnimationCoroutine;

        /// <summary>
        /// Intersected with the course's own customisation settings to decide which upgrade items
        /// are shown.
        /// </summary>
        private GameFeatureSettings _featureSettings;

        /// <summary>
        /// Set by OnShowUpgradeInformation. While it is true, UpdateInput skips the card-level
        /// stage and goes straight to upgrade-panel handling.
        /// </summary>
        private bool _focusingUpgradeButtons;
        /// <summary>
        /// One handle per image, kept on the view and passed by ref to the provider on every
        /// SetCourse.
        /// </summary>
        private BELLENO.Core.Addressables.SpriteAsyncOperationHandle _courseThumbOperationHandle = new BELLENO.Core.Addressables.SpriteAsyncOperationHandle ();
        private BELLENO.Core.Addressables.SpriteAsyncOperationHandle _courseIconOperationHandle = new BELLENO.Core.Addressables.SpriteAsyncOperationHandle ();

        enum HoverAnimState
        {
            Hidden,
            Showing,
            Hiding,
            Shown
        }

        /// <summary>
        /// Starts with the panel inactive. Feature changes refresh the card until OnDestroy removes
        /// the handler.
        /// </summary>
        private void Awake()
        {
            _featureSettings = GameManager.Instance.FeatureSettings;
            Game.VersionOverrideSystem.OnFeatureChanged += OnFeatureChanged;

            _upgradeInfoPanelToAnimate.gameObject.SetActive( false );
        }

        private void OnDestroy()
        {
            Game.VersionOverrideSystem.OnFeatureChanged -= OnFeatureChanged;
        }

        /// <summary>
        /// Every call adds handlers to the course manager and both proxies, and Cleanup removes one
        /// of each, so Setup and Cleanup should alternate. Otherwise handlers accumulate and
        /// RefreshVisuals runs more than once per change.
        /// </summary>
        public void Setup( CourseManagementMenu parentHub, Action<CourseConfig> OnEdit = null )
        {
            _parentHub = parentHub;
            _onEditCallback = OnEdit;

            _courseManager = BELLENO.Core.Singleton<CourseManager>.Instance;
            _courseManager.OnChangePending += OnCourseChanged;

            _incrementLevelButtonProxy.OnFocusChanged += OnMenuFocusChanged;
            _decrementLevelButtonProxy.OnFocusChanged += OnMenuFocusChanged;

            // Both action-image filters are set once from the input type active at setup time.
            _editButtonPlatformActionImageActiveFilter.SetDeviceActive ( ACInput.GetActiveInputType () );
            _unstartButtonPlatformActionImageActiveFilter.SetDeviceActive ( ACInput.GetActiveInputType () );

            _featureSettings = GameManager.Instance.FeatureSettings;
        }

        /// <summary>
        /// A null course runs Cleanup, which also removes the course-change handler. A later
        /// SetCourse therefore gets no change events until Setup runs again. SetCourse does not
        /// call RefreshVisuals itself.
        /// </summary>
        public void SetCourse( CourseConfig course )
        {
            _course = course;

            if ( _course == null )
            {
                Cleanup();
                return;
            }

            // Snapshot taken at assignment. RefreshVisuals compares later state against these
            // values and does not compare live values.
            _temporaryUpgradeCount = _course.upgrades.Count;
            _initialCourseLevel = _course.TemporaryLevel;
            _courseNameForReadyToStartLayout.text = _courseNameForStartedLayout.text = LocalisationSystem.GetLocalisedValue( _course.courseNameKey );
            // Both images are transparent until their async load callback runs. The callback makes
            // the image white and assigns the loaded sprite.
            _courseThumb.color = Color.clear;
            _courseIcon.color = Color.clear;

            _courseManager.GetProvider().GetCourseThumbnail( _course.sharedKeyID, ref _courseThumbOperationHandle, ( imageHandle ) =>
            {
                _courseThumb.color = Color.white;
                _courseThumb.sprite = imageHandle.Result;
            } );

            _courseManager.GetProvider().GetCourseIcon( _course.sharedKeyID, ref _courseIconOperationHandle, ( imageHandle ) =>
            {
                _courseIcon.color = Color.white;
                _courseIcon.sprite = imageHandle.Result;
            } );

            // The state is set to Hidden before OnHideUpgradeInformation, so that call returns at
            // once and starts no reverse coroutine.
            _upgradeAnimState = HoverAnimState.Hidden;
            gameObject.SetActive( true );

            StopAnimation( _upgradeInfoAnimationCoroutine );
            _upgradeAnimProgress = 0.0f;

            _upgradeInfoPanelToAnimate.gameObject.SetActive( false );
            OnHideUpgradeInformation();

            // Puts the panel in the collapsed pose, y scale 0 and y at minus the lerp height,
            // which matches the progress of 0 set above.
            _upgradeInfoPanelToAnimate.localScale = new Vector3( 1, 0, 1 );
            _upgradeInfoPanelToAnimate.localPosition = new Vector3( 2.5f, -_upgradeInfoPanelLerpHeight, 0.0f );
        }

        /// <summary>
        /// Besides unsubscribing, this resets the course and the panel. OnHideUpgradeInformation
        /// runs only if the state is not Hidden. Progress is already 0, so the reverse coroutine
        /// skips its loop on the first step and immediately deactivates the panel and sets Hidden.
        /// </summary>
        public void Cleanup()
        {
            _courseManager.OnChangePending -= OnCourseChanged;

            _incrementLevelButtonProxy.OnFocusChanged -= OnMenuFocusChanged;
            _decrementLevelButtonProxy.OnFocusChanged -= OnMenuFocusChanged;
            foreach ( var upgradeButton in _upgradePanelLayoutGroup.GetComponentsInChildren<CourseUpgradeButton> () )
            {
                upgradeButton.Unsubscribe ();
            }
            _course = null;
            _initialCourseLevel = 0;

            StopAnimation( _upgradeInfoAnimationCoroutine );
            _upgradeAnimProgress = 0.0f;
            _hideNextFrame = false;
            _upgradeInfoPanelToAnimate.gameObject.SetActive( false );
            OnHideUpgradeInformation();

            _courseUpgradeBackground.DOKill();
        }

        /// <summary>
        /// Does nothing without a course. Otherwise it recomputes every visible state from the
        /// course and the course manager, and upgrade items re-run their own Setup.
        /// </summary>
        private void RefreshVisuals()
        {
            if ( _course == null )
            {
                return;
            }

            bool isHiring = _course.IsHiring;
            bool isUnstartable = _courseManager.CanUnstartCourse( _course.CourseID );
            bool hasTeachers = _course.HasTeachers;
            int currentCourseLevel = _course.TemporaryLevel;
            // For example, with UnlockedLevel 3 and TemporaryLevel 5 this gives 5, so
            // currentCourseLevel == maxPossibleLevel enables the banner.
            int maxPossibleLevel = Mathf.Max( _course.UnlockedLevel, currentCourseLevel );
            // Editing requires that no course is leaking, and that the course is hiring or has no
            // teachers. A course that is not hiring and has teachers cannot be edited.
            bool canEdit = !_courseManager.CoursesLeaking && ( isHiring || !hasTeachers );

            // The fee under temporary upgrades is compared with the fee under final upgrades, both
            // truncated to int. For example, 9000 and 8500 give a difference of -500, so the text
            // shows both values in the localised format in the upgraded colour.
            int currentTuitionFee = (int) _course.temporaryUpgrades.TuitionFee.value;
            int upgradeTuitionFee = (int) _course.finalUpgrades.TuitionFee.value;
            string currentTuitionFeeText = StatUtils.GetTuitionFee( currentTuitionFee );
            string upgradeTuitionFeeText = StatUtils.GetTuitionFee( upgradeTuitionFee );
            int tuitionFeeDifference = upgradeTuitionFee - currentTuitionFee;

            // Intake is formatted with "0", which rounds to a whole number. Courses that are not
            // hiring show a fixed English string.
            var studentIntakeString = _course.IsHiring ? _course.UnspecifiedStudentIntake.ToString ( "0" ) : "Not Hiring";
            _studentIntakeText.text = studentIntakeString;

            // Unstartable courses, and courses whose SetCourse snapshot was level 0 with no
            // upgrades, get the to-be-started border. Child 0 or child 1 of that border is shown
            // depending on conditional start, so the border's child order matters.
            if ( isUnstartable || ( _initialCourseLevel == 0 && _temporaryUpgradeCount == 0 ) )
            {
                _toBeStartedBorder.SetActive ( true );
                _changesBorder.SetActive ( false );
                bool isConditionallyStarted = _courseManager.IsCourseConditionallyStarted ( _course.CourseID );
                _toBeStartedBorder.transform.GetChild ( 0 ).gameObject.SetActive ( !isConditionallyStarted );
                _toBeStartedBorder.transform.GetChild ( 1 ).gameObject.SetActive ( isConditionallyStarted );
            }
            else
            {
                _toBeStartedBorder.SetActive ( false );
                _changesBorder.SetActive ( true );
            }

            // Both buttons are hidden first and re-enabled below by case. With
            // _ignoreDetailedVisuals the edit button stays hidden.
            _editButton.gameObject.SetActive ( false );
            _unstartButton.gameObject.SetActive ( false );

            // Enable/disable upgrade buttons
            bool canLevelUp = _courseManager.CanLevelUpCourseBy1( _course.CourseID );
            bool increaseLevelOnly = _courseManager.CanRaiseLevelOnly( _course.CourseID );
            // The banner is hidden only when every one of these fails. For example, a course below
            // its max possible level that cannot be edited, upgraded or unstarted, and whose cap
            // is not the max level, shows no banner.
            bool levelBannerEnabled = isUnstartable || canLevelUp || increaseLevelOnly || canEdit || currentCourseLevel == maxPossibleLevel || _course.levelCap == _course.MaxLevel;
            _levelBanner.enabled = levelBannerEnabled;
            if ( levelBannerEnabled )
            {
                _levelBanner.color = canLevelUp || increaseLevelOnly ? _upgradedLevelBannerColour : _baseLevelBannerColour;
                _courseLevelDisplayText.color = canLevelUp || increaseLevelOnly ? _upgradedLevelTextColour : _baseLevelTextColour;
            }

            // For an unstartable course, the fee text keeps whatever it last showed.
            if ( isUnstartable )
            {
                _unstartButton.gameObject.SetActive ( true );
            }
            else
            {
                if ( tuitionFeeDifference != 0 )
                {
                    _upgradeTuitionFeeValueText.text = String.Format ( _statDisplayFormatLocalisedString.GetLocalisedString(), currentTuitionFeeText, upgradeTuitionFeeText );
                    _upgradeTuitionFeeValueText.color = tuitionFeeDifference < 0 ? _upgradedLevelTextColour : _baseLevelTextColour;
                }
                else
                {
                    _upgradeTuitionFeeValueText.color = _baseLevelTextColour;
                    _upgradeTuitionFeeValueText.text = currentTuitionFeeText;
                }
            }

            if ( !canEdit )
            {
                _course.TemporaryLevel = currentCourseLevel;
            }

            _courseLevelDisplayText.text = currentCourseLevel.ToString();

            // At the level cap the max-level container replaces the number. The arrow appears only
            // below the cap and while _upgradesEnabled is true.
            _maxLevelContainer.SetActive ( _course.levelCap == currentCourseLevel );
            _upgradeArrow.SetActive ( _course.levelCap != currentCourseLevel && _upgradesEnabled );
            _courseLevelDisplayText.gameObject.SetActive ( _course.levelCap != currentCourseLevel );

            if ( _ignoreDetailedVisuals )
            {
                return;
            }

            if ( !isUnstartable )
            {
                _editButton.gameObject.SetActive ( true );
                _editButton.interactable = _upgradesEnabled && canEdit;
            }

            // Decrement is hidden at level 0 when the course is not starting for the first time.
            // It is clickable only when a free decrement is possible, and either the course is not
            // at level 0 in either sense or it is currently conditionally started.
            _decrementLevelButton.gameObject.SetActive ( canEdit && !_course.IsAtLevel0ButNotFirstTimeStarting );
            _decrementLevelButton.interactable = _course.CanDecrementLevelFree () && ( ( !_course.IsAtLevel0ButNotFirstTimeStarting && !_course.IsAtLevel0ForFirstTime ) || _courseManager.CurrentlyConditionallyStarted ( _course.CourseID ) );
            _incrementLevelButton.gameObject.SetActive ( canEdit );
            _incrementLevelButton.interactable = _course.CanIncrementLevelFree();

            var displayedSettings = _course.courseCustomisationFeatureSettings.Intersection ( _featureSettings );

            var items = _upgradePanelLayoutGroup.GetComponentsInChildren<CourseUpgradeButton> ();

            foreach ( var item in items )
            {
                // An item is skipped when its feature is disabled in either the course's settings
                // or the game's feature settings, because only the intersection is tested.
                if ( item.rectTransform != _tuitionFeeUpgradeItem && !displayedSettings.IsEnabled ( item.Feature ) )
                {
                    item.gameObject.SetActive ( false );
                    continue;
                }

                item.gameObject.SetActive ( true );
                // Course is assigned before Setup so the item's Setup sees this course.
                item.Course = _course;
                item.Setup ( this );
            }

            // Rebuilt after items are toggled, so TopLayoutTransform and positions reflect only
            // the visible items.
            _upgradePanelLayoutGroup.Rebuild();

            // The panel's y comes from the top item's anchored y when there is one, otherwise from
            // the collapsed offset. A running animation coroutine overwrites it on its next frame.
            if ( _upgradePanelLayoutGroup.TopLayoutTransform != null )
            {
                _upgradeInfoPanelToAnimate.localPosition = new Vector3( 2.5f, -_upgradePanelLayoutGroup.TopLayoutTransform.anchoredPosition.y, 0.0f );
            }
            else
            {
                _upgradeInfoPanelToAnimate.localPosition = new Vector3( 2.5f, -_upgradeInfoPanelLerpHeight, 0.0f );
            }

            // finalUpgrades is passed by ref into the cost query. The result is rounded to a whole
            // number and suffixed with " CP".
            _upgradePointCostText.text = _courseManager.GetCourseLevelCost(
                _course.CourseID, ref _course.finalUpgrades
            ).ToString( "0" ) + " CP";
        }

        /// <summary>
        /// Works only while this object is active. The caller's focus variable may be rewritten to
        /// a real level button, and the return value of each input check decides which stage
        /// handles this call.
        /// </summary>
        public void UpdateInput( ref UINavigationFocus currentFocus )
        {
            if ( !gameObject.activeSelf )
            {
                return;
            }

            if ( currentFocus == _incrementLevelButtonProxy )
            {
                // This is the only way I could get the button proxy up without breaking the menu stack :(
                currentFocus = _incrementLevelButton;
            }

            if ( currentFocus == _decrementLevelButtonProxy )
            {
                // This is the only way I could get the button proxy up without breaking the menu stack :(
                currentFocus = _decrementLevelButton;
            }

            // The proxy-to-button mapping is done before _lastKnownFocus is recorded and before
            // _upgradesEnabled is recomputed.
            _lastKnownFocus = currentFocus;
            _upgradesEnabled = ( _decrementLevelButton.interactable || _incrementLevelButton.interactable );

            // While the panel is collapsed or closing, the focusing flag is cleared and nothing
            // else runs. Opening is left to the pointer-enter path or to OnShowUpgradeInformation.
            if ( _upgradeAnimState == HoverAnimState.Hidden || _upgradeAnimState == HoverAnimState.Hiding )
            {
                _focusingUpgradeButtons = false;
                return;
            }

            if ( !_focusingUpgradeButtons )
            {
                // Card-level stage. Up applies to the edit button, either level button or anything
                // inside the upgrade panel. Down applies only to the edit button and the level
                // buttons.
                _parentHub.ChildFocusBeingHandled = CourseManagementMenu.ChildWithFocus.CourseBeingEdited;

                bool inputUp   = currentFocus == _editButton || currentFocus == _incrementLevelButton || currentFocus == _decrementLevelButton || currentFocus.IsChildOf( _upgradePanelLayoutGroup.transform );
                bool inputDown = currentFocus == _editButton || currentFocus == _incrementLevelButton || currentFocus == _decrementLevelButton;
                bool inputHandled = false;

                // On the frame up is first pressed, the parent is told no child holds focus, even
                // if a branch below then handles the input.
                if ( ACInput.OnInput( ReInput.mapping.GetAction( "UI_Up" ).id ) )
                {
                    _parentHub.ChildFocusBeingHandled = CourseManagementMenu.ChildWithFocus.Nothing;
                }

                // Exit panel when pressing up
                if ( ACInput.DoubleClickOrHeldInput( ReInput.mapping.GetAction( "UI_Up" ).id ) && inputUp && _upgradeAnimState != HoverAnimState.Hidden )
                {
                    OnHideUpgradeInformation();
                    inputHandled = true;
                }
                // Enter panel when pressing down
                else if ( ACInput.DoubleClickOrHeldInput( ReInput.mapping.GetAction( "UI_Down" ).id ) && inputDown && _upgradeAnimState == HoverAnimState.Hidden )
                {
                    OnShowUpgradeInformation();
                    inputHandled = true;
                    _upgradeAnimState = HoverAnimState.Shown;
                    _upgradeInfoAnimationCoroutine = StartCoroutine( AnimateUpgradeInfo ( forward: true ) );
                }

                // If anything but an upgrade button is focused, any down only valid input is to open the upgrade info panel from previous block
                if ( inputHandled || !currentFocus.IsChildOf( _upgradePanelLayoutGroup.transform ) )
                {
                    if ( ACInput.DoubleClickOrHeldInput( ReInput.mapping.GetAction( "UI_Up" ).id ) || ACInput.DoubleClickOrHeldInput( ReInput.mapping.GetAction( "UI_Down" ).id ) )
                    {
                        _focusingUpgradeButtons = false;

                        if ( _upgradeInfoAnimationCoroutine != null )
                        {
                            StopCoroutine ( _upgradeInfoAnimationCoroutine );
                        }
                        _upgradeInfoAnimationCoroutine = StartCoroutine ( AnimateUpgradeInfo ( forward: false ) );

                        _upgradeAnimState = HoverAnimState.Showing;
                    }

                    return;
                }
                // Without up or down input, a focused upgrade button hides the panel
                else if ( !ACInput.ButtonInput( ReInput.mapping.GetAction( "UI_Up" ).id ) 
                          && !ACInput.ButtonInput( ReInput.mapping.GetAction( "UI_Down" ).id ) )
                {
                    // One hide per focused upgrade button, after which execution falls through to
                    // the panel stage below.
                    foreach(CourseUpgradeButton upgradeButton in _upgradePanelLayoutGroup.GetComponentsInChildren<CourseUpgradeButton>())
                    {
                        if(upgradeButton.IsFocused())
                        {
                            OnPressUpgradeFocus();
                        }
                    }
                }
                else
                {
                    // With up or down held and focus inside the panel, this call ends without
                    // panel handling.
                    return;
                }
            }

            // Function should return before this unless upgrade buttons have input focus
            _parentHub.ChildFocusBeingHandled = CourseManagementMenu.ChildWithFocus.UpgradeInfoPanel;

            // Exit panel when pressing down
            if ( ACInput.DoubleClickOrHeldInput( ReInput.mapping.GetAction( "UI_Down" ).id ) && _upgradeAnimState != HoverAnimState.Hidden && _upgradeAnimState != HoverAnimState.Hiding )
            {
                OnHideUpgradeInformation();
                return;
            }

            // For each focused upgrade button, a right-side (level-up) action is preferred over a
            // left-side one. Each focused button triggers at most one level change.
            if ( ACInput.OnInput ( ReInput.mapping.GetAction ( "UI_Edit" ).id ) )
            {
                foreach ( CourseUpgradeButton upgradeButton in _upgradePanelLayoutGroup.GetComponentsInChildren<CourseUpgradeButton> () )
                {
                    if ( upgradeButton.IsFocused () && upgradeButton.RightButtonInteractable)
                    {
                        OnPressUpgradeCourse ();
                    }
                    else if ( upgradeButton.IsFocused () && upgradeButton.LeftButtonInteractable)
                    {
                        OnPressDowngradeCourse ();
                    }
                }
            }

            // If focus moves away from the course and its upgrade panel, hide the panel
            if ( currentFocus != _editButton && currentFocus != _decrementLevelButton && currentFocus != _incrementLevelButton && !currentFocus.IsChildOf( _upgradePanelLayoutGroup.transform ) )
            {
                OnPressUpgradeFocus();
            }
        }

        /// <summary>
        /// Safe to call with null. It does not clear the stored coroutine field.
        /// </summary>
        private void StopAnimation( Coroutine coroutine )
        {
            if ( coroutine != null )
            {
                StopCoroutine( coroutine );
            }
        }

        /// <summary>
        /// Called when a forward animation starts, so the parent treats the card as the focused
        /// child.
        /// </summary>
        private void OnHighlightUpgradeInfo()
        {
            _parentHub.ChildFocusBeingHandled = CourseManagementMenu.ChildWithFocus.CourseBeingEdited;
        }

        /// <summary>
        /// Opens only from Hidden. The forward run starts from the current progress, and the state
        /// is Showing until something marks it Shown.
        /// </summary>
        private void OnPointerEnterUpgradeInfo()
        {
            _parentHub.ChildFocusBeingHandled = CourseManagementMenu.ChildWithFocus.CourseBeingEdited;

            if ( _upgradeAnimState == HoverAnimState.Hidden )
            {
                StopAnimation( _upgradeInfoAnimationCoroutine );
                _upgradeInfoAnimationCoroutine = StartCoroutine( AnimateUpgradeInfo ( forward: true ) );

                _upgradeAnimState = HoverAnimState.Showing;
            }
        }

        /// <summary>
        /// Closes the panel if it is open or opening. In every case it then reports that no child
        /// holds focus.
        /// </summary>
        private void OnPointerExitUpgradeInfo()
        {
            if ( _upgradeAnimState == HoverAnimState.Shown || _upgradeAnimState == HoverAnimState.Showing )
            {
                OnHideUpgradeInformation();
            }

            _parentHub.ChildFocusBeingHandled = CourseManagementMenu.ChildWithFocus.Nothing;
        }

        /// <summary>
        /// Returns without any change while the menu's sliding timelapse panel is in
        /// interpolate-slide mode. Otherwise it starts a forward run and marks the panel Shown and
        /// the upgrade buttons focused before the animation ends.
        /// </summary>
        private void OnShowUpgradeInformation()
        {
            CourseManagementMenu courseManagementMenu = BELLENO.Core.UIStackManager.Instance[ "CourseManagementMenu" ] as CourseManagementMenu;
            CourseTimelapseDisplayPanel courseManagementCourseTimelapseDisplay = courseManagementMenu.CourseManagementSlidingPanel as CourseTimelapseDisplayPanel;
            if ( courseManagementCourseTimelapseDisplay != null && courseManagementCourseTimelapseDisplay.CourseInterpolateSlideMode == true )
            {
                return;
            }

            if ( _upgradeInfoAnimationCoroutine != null )
            {
                StopAnimation( _upgradeInfoAnimationCoroutine );
            }
            _upgradeInfoAnimationCoroutine = StartCoroutine( AnimateUpgradeInfo ( forward: true ) );

            _focusingUpgradeButtons = true;
            _upgradeAnimState = HoverAnimState.Shown;
        }

        /// <summary>
        /// No-op when already Hidden. While reversing, the state reads Showing, so checks for
        /// Hiding do not match during a hide started here.
        /// </summary>
        private void OnHideUpgradeInformation()
        {
            if ( _upgradeAnimState == HoverAnimState.Hidden )
            {
                return;
            }

            if ( _upgradeInfoAnimationCoroutine != null )
            {
                StopAnimation( _upgradeInfoAnimationCoroutine );
            }
            _upgradeInfoAnimationCoroutine = StartCoroutine( AnimateUpgradeInfo ( forward: false ) );

            _upgradeAnimState = HoverAnimState.Showing;
        }

        /// <summary>
        /// Snaps to the collapsed pose with no animation. Progress is not reset, so a later forward
        /// run starts from the last progress value.
        /// </summary>
        private void ForceHideUpgradeInfo()
        {
            if ( _upgradeAnimState == HoverAnimState.Hidden )
            {
                return;
            }

            StopAnimation( _upgradeInfoAnimationCoroutine );
            _upgradeAnimState = HoverAnimState.Hidden;

            if( _upgradeInfoPanelToAnimate != null )
            {
                _upgradeInfoPanelToAnimate.localScale = new Vector3 ( 1, 0, 1 );
                _upgradeInfoPanelToAnimate.localPosition = new Vector3 ( 2.5f, -_upgradeInfoPanelLerpHeight, 0.0f );
                _upgradeInfoPanelToAnimate.gameObject.SetActive( false );
            }
        }

        /// <summary>
        /// Closes the panel and returns UpdateInput to its card-level stage.
        /// </summary>
        private void OnPressUpgradeFocus()
        {
            OnHideUpgradeInformation();
            _focusingUpgradeButtons = false;
        }

        /// <summary>
        /// The course is registered as the one being edited before the callback receives it.
        /// </summary>
        private void OnPressEditCourse()
        {
            CourseConfig courseToEdit = _course;
            _courseManager.SetCourseBeingEdited( courseToEdit );
            BELLENO.Core.Singleton<UnityConsoleManager>.Instance.AddCommandForConsoleToLog ( BELLENO.Core.Singleton<UnityConsoleManager>.Instance.Colorise ( "[Course Management]", UnityConsoleManager.ConsoleColour.MAGENTA ) + " Edit course " + courseToEdit.name );
            _onEditCallback?.Invoke ( courseToEdit );
        }

        /// <summary>
        /// The reverse coroutine is started and then the state is set to Hidden straight away. The
        /// coroutine still runs to progress 0 and deactivates the panel.
        /// </summary>
        private void OnPressUnstart()
        {
            _courseManager.Unstart( _course.CourseID );
            BELLENO.Core.Singleton<UnityConsoleManager>.Instance.AddCommandForConsoleToLog ( BELLENO.Core.Singleton<UnityConsoleManager>.Instance.Colorise ( "[Course Management]", UnityConsoleManager.ConsoleColour.MAGENTA ) + " Unstart course " + _course.name );
            _focusingUpgradeButtons = false;

            OnHideUpgradeInformation ();
            _upgradeAnimState = HoverAnimState.Hidden;
        }

        /// <summary>
        /// The level change is measured across the LevelUpCourse call and clamped at 0, so only
        /// increases are counted. For example, 2 to 3 adds 1 to UpgradesThisLevel, and no change
        /// adds 0.
        /// </summary>
        private void OnPressUpgradeCourse()
        {
            CourseConfig courseToEdit = _course;
            var currentLevel = _course.TemporaryLevel;
            _courseManager.SetCourseBeingEdited( courseToEdit );
            _courseManager.LevelUpCourse( courseToEdit );
            var levelDiffSinceEditBegan = _course.TemporaryLevel - currentLevel;
            levelDiffSinceEditBegan = Mathf.Max ( 0, levelDiffSinceEditBegan );
            _course.UpgradesThisLevel += levelDiffSinceEditBegan;
            BELLENO.Core.Singleton<UnityConsoleManager>.Instance.AddCommandForConsoleToLog ( BELLENO.Core.Singleton<UnityConsoleManager>.Instance.Colorise ( "[Course Management]", UnityConsoleManager.ConsoleColour.MAGENTA ) + " Level up course " + _course.name );

            // Two chained colour tweens of 0.05 s each (0.2 / 4): current colour to the afford
            // colour, then to the disabled colour. Only after both finish are the menu's course
            // panel and this card refreshed.
            float duration = 0.2f;
            _courseUpgradeBackground.DOKill();
            DOVirtual.Color ( _courseUpgradeBackground.color, _courseUpgradeBackgroundAffordColour, duration / 4, delegate ( Color value ) { _courseUpgradeBackground.color = value; } )
                .OnComplete ( delegate
                {
                    DOVirtual.Color ( _courseUpgradeBackgroundAffordColour, _courseUpgradeBackgroundDisabledColour, duration / 4, delegate ( Color value ) { _courseUpgradeBackground.color = value; } )
                        .OnComplete ( delegate
                        {
                            CourseManagementMenu courseManagementMenu = BELLENO.Core.UIStackManager.Instance[ "CourseManagementMenu" ] as CourseManagementMenu;
                            courseManagementMenu.RefreshCoursePanel();
                            RefreshVisuals();
                        } );
                } );
        }

        /// <summary>
        /// Mirror of OnPressUpgradeCourse. The change is clamped at 0 from above, so for example 3
        /// to 2 adds -1 to UpgradesThisLevel, and any increase adds 0.
        /// </summary>
        private void OnPressDowngradeCourse()
        {

            CourseConfig courseToEdit = _course;
            var currentLevel = _course.TemporaryLevel;
            _courseManager.SetCourseBeingEdited( courseToEdit );
            _courseManager.LevelDownCourse( courseToEdit );
            var levelDiffSinceEditBegan = _course.TemporaryLevel - currentLevel;
            levelDiffSinceEditBegan = Mathf.Min ( 0, levelDiffSinceEditBegan );
            _course.UpgradesThisLevel += levelDiffSinceEditBegan;
            BELLENO.Core.Singleton<UnityConsoleManager>.Instance.AddCommandForConsoleToLog ( BELLENO.Core.Singleton<UnityConsoleManager>.Instance.Colorise ( "[Course Management]", UnityConsoleManager.ConsoleColour.MAGENTA ) + " Level down course " + _course.name );

            float duration = 0.2f;
            _courseUpgradeBackground.DOKill();
            DOVirtual.Color ( _courseUpgradeBackground.color, _courseUpgradeBackgroundAffordColour, duration / 4, delegate ( Color value ) { _courseUpgradeBackground.color = value; } )
                .OnComplete ( delegate {
                    DOVirtual.Color ( _courseUpgradeBackgroundAffordColour, _courseUpgradeBackgroundDisabledColour, duration / 4, delegate ( Color value ) { _courseUpgradeBackground.color = value; } )
                        .OnComplete ( delegate {
                            CourseManagementMenu courseManagementMenu = BELLENO.Core.UIStackManager.Instance[ "CourseManagementMenu" ] as CourseManagementMenu;
                            courseManagementMenu.RefreshCoursePanel();
                            RefreshVisuals();
                        } );
                } );
        }

        /// <summary>
        /// Reference comparison, so change events for any other course are ignored.
        /// </summary>
        private void OnCourseChanged( CourseConfig course )
        {
            if ( course != _course )
            {
                return;
            }

            RefreshVisuals();
        }

        /// <summary>
        /// A focus change on either proxy restarts both proxies' slide and refreshes
        /// _upgradesEnabled, the same way UpdateInput does.
        /// </summary>
        private void OnMenuFocusChanged( UINavigationFocus focus )
        {
            if ( !gameObject.activeSelf )
            {
                return;
            }

            _incrementLevelButtonProxy.SlideStart();
            _decrementLevelButtonProxy.SlideStart();
            _lastKnownFocus = focus;
            _upgradesEnabled = ( _decrementLevelButton.interactable || _incrementLevelButton.interactable);
        }

        /// <summary>
        /// A forward run activates the panel before its first step. The step size is
        /// unscaledDeltaTime / _upgradeInfoLerpTimeSeconds, so it runs while time scale is 0. For
        /// example, 0.25 s at 60 fps gives steps of about 0.067, about 15 frames from 0 to 1.
        /// MoveTowards returns the target exactly, so the equality test ends the loop.
        /// </summary>
        private IEnumerator AnimateUpgradeInfo( bool forward )
        {
            float target = forward ? 1.0f : 0.0f;
            if ( forward == true )
            {
                _upgradeInfoPanelToAnimate.gameObject.SetActive(true);
                OnHighlightUpgradeInfo ();
            }

            while ( _upgradeAnimProgress != target )
            {
                _upgradeAnimProgress = Mathf.MoveTowards ( _upgradeAnimProgress, target, Time.unscaledDeltaTime / _upgradeInfoLerpTimeSeconds );

                _upgradeInfoPanelToAnimate.localScale = new Vector3 ( 1, _upgradeInfoShowHideCurve.Evaluate ( _upgradeAnimProgress ), 1 );
                _upgradeInfoPanelToAnimate.localPosition = new Vector3 ( 2.5f, Mathf.Lerp ( -_upgradeInfoPanelLerpHeight, 0, _upgradeInfoShowHideCurve.Evaluate ( _upgradeAnimProgress ) ), 0.0f );

                yield return null;
            }

            // Only a reverse run deactivates the panel and sets Hidden. A forward run leaves the
            // state to its caller.
            if ( forward == false )
            {
                _upgradeInfoPanelToAnimate.gameObject.SetActive ( false );
                _upgradeAnimState = HoverAnimState.Hidden;
            }
        }

        /// <summary>
        /// Any feature change refreshes the card, whichever feature changed and whether it was
        /// enabled or disabled.
        /// </summary>
        private void OnFeatureChanged( GameFeatureSettings.Feature feature, bool enable )
        {
            SetUpgradeButtonInteractability();
        }

        /// <summary>
        /// Refreshes only when detailed visuals are in use and a course is set.
        /// </summary>
        private void SetUpgradeButtonInteractability()
        {
            if ( !_ignoreDetailedVisuals && _course != null )
            {
                RefreshVisuals ();
            }
        }
    }
}
