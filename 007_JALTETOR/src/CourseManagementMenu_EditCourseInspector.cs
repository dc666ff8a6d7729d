/*
 * Drives the course-editing inspector panel. It shows one course across five tabbed pages and
 * holds pending edits to tuition fee, intake and applicant counts until they are written back to
 * the course. Setup must run first, because the tooltip hooks, widget registry and parent menu it
 * stores are used later. SetCourse then loads the icon, wires the tabs and stepper callbacks,
 * seeds the pending values from the course, and builds the requirement and statistics widgets.
 * Each frame, Update tracks the selected UI object to highlight and scroll to it, while the parent
 * menu calls UpdateInput to turn navigation into tab switches or scroll steps.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using TMPro;
using BELLENO.Core;
using BELLENO.Core.Localisation;
using BELLENO.Core.Logging;
using BELLENO.Core.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Localiser = BELLENO.Core.Localisation.LocalisationManager;

namespace JALTETOR
{
    public partial class CourseManagementMenu_EditCourseInspector : MonoBehaviour
    {
        /// <summary>
        /// Tabs in their left-to-right order; SelectNewTab steps through them in this order, and
        /// None means no tab has been chosen yet.
        /// </summary>
        public enum ETabState
        {
            None,
            StudentIntake,
            Requirements,
            StudentInfo,
            CourseOverview,
            CourseInfo
        }

        private const string ZeroString = "0";

        /// <summary>
        /// The plus button of the intake stepper, exposed as the place the panel's first focus
        /// goes.
        /// </summary>
        public UINavigationFocus InitialFocus => _studentIntake.ButtonPlusFocus;

        [SerializeField] private TMP_Text   _courseName;
        [SerializeField] private TMP_Text   _tabTitle;
        [SerializeField] private Image      _courseIcon;
        [SerializeField] private ScrollRect _contentScroller;
        
        [SerializeField] private UIButton _backButton;
        [SerializeField] private UIButton _acceptChangesButton;
        [SerializeField] private UIButton _resetToDefaultButton;
        
        /// <summary>
        /// Compared against the selected focus in Update; while the pending intake is zero or less,
        /// this focus is selected again each frame it is current.
        /// </summary>
        [SerializeField] private UINavigationFocus     _studentIntakeInitialFocus;
        [SerializeField] private UITab                 _studentIntakeTab;
        [SerializeField] private GameObject            _studentIntakeContent;
        [SerializeField] private LocalisedString       _studentIntakeTabTitle;
        [SerializeField] private WidgetStepper         _studentIntake;
        [SerializeField] private WidgetStepper         _tuitionFees;
        [SerializeField] private UINavigationFocus     _applicationsElement;
        [SerializeField] private UINavigationFocus     _learningRateElement;
        [SerializeField] private GameObject            _studentIntakeActionImageHolder;
        [SerializeField] private GameObject            _tuitionFeesActionImageHolder;
        [SerializeField] private WidgetSatisfactionIconSwapper _tuitionFeeSatisfaction;
        [SerializeField] private GameObject                    _studentIntakeChangedBorder;
        [SerializeField] private GameObject                    _tuitionFeesChangedBorder;
        [SerializeField] private TMP_Text              _numberOfStudentsLabel;
        [SerializeField] private WidgetTextAndStat     _textAverageLearningRate;
        [SerializeField] private WidgetText            _textApplicants;
        [SerializeField] private Transform             _rootIntakeWarning;
        
        [SerializeField] private UITab                                _requirementsTab;
        [SerializeField] private GameObject                           _requirementsContent;
        [SerializeField] private LocalisedString                      _requirementsTabTitle;
        [SerializeField] private Transform                            _rootRequirementRooms;
        [SerializeField] private Transform                            _rootRequirementSelfStudy;
        [SerializeField] private Transform                            _rootRequirementQualification;
        [SerializeField] private WidgetCourseRequirement             _prefabRoomRequired;
        [SerializeField] private WidgetCourseRequirement             _prefabSelfStudyRequired;
        [SerializeField] private WidgetCourseRequirement             _prefabQualificationRequired;
        [SerializeField] private LocalisedString                      _qualifiedStaffFormatString;

        [SerializeField] private UITab                  _studentInfoTab;
        [SerializeField] private GameObject             _studentInfoContent;
        [SerializeField] private LocalisedString        _studentInfoTabTitle;
        [SerializeField] private WidgetBarWithIcon      _studentHappiness;
        [SerializeField] private WidgetBarWithIconRate  _barAssessmentScore;
        [SerializeField] private GameObject             _assessmentScoreNotApplicable;
        [SerializeField] private GameObject             _assessmentScoreValid;
        [SerializeField] private WidgetBarChart         _barStudentsPerYearBreakdown;
        [SerializeField] private WidgetTextAndStat[]    _textStudentsPerYearNumbers;

        [SerializeField] private UITab                   _courseOverviewTab;
        [SerializeField] private GameObject              _courseOverviewContent;
        [SerializeField] private LocalisedString         _courseOverviewTabTitle;
        [SerializeField] private Image                   _difficultyBackground;
        [SerializeField] private TMP_Text                _difficultyText;
        [SerializeField] private LocalisedString         _courseDurationLocalisedString;
        [SerializeField] private TMP_Text                _durationText;
        [SerializeField] private WidgetTextWithIcon      _classWidget;
        [SerializeField] private RectTransform[]         _rootClassesPerYear;

        [SerializeField] private UITab         _courseInfoTab;
        [SerializeField] private GameObject    _courseInfoContent;
        [SerializeField] private LocalisedString _courseInfoTabTitle;
        [SerializeField] private TMP_Text      _courseDescription;

        [SerializeField] private TMP_Text _studentsGraduatedText;
        [SerializeField] private TMP_Text _studentsFailedText;
        [SerializeField] private TMP_Text _studentsExpelledText;
        [SerializeField] private TMP_Text _studentsDroppedOutText;

        /// <summary>
        /// Tinted by UpdateLearningRate with one entry of _learningRateColours, picked by scaling a
        /// rate onto the array's index range.
        /// </summary>
        [SerializeField] private Image _learningRateBackground;
        [SerializeField] private Color[] _learningRateColours;

        [SerializeField] private TooltipSpawner _tooltipApplications;
        [SerializeField] private TooltipSpawner _tooltipStudentIntake;
        [SerializeField] private TooltipSpawner _tooltipTuitionFees;
        [SerializeField] private TooltipSpawner _tooltipLearningRate;
        
        // Internal vars
        private WidgetRegistry              _widgets;
        /// <summary>
        /// Owning menu; it supplies staff and teacher data for the requirement widgets and handles
        /// sound and camera for GoBack.
        /// </summary>
        private CourseManagementMenu        _parentHub;
        private CourseConfig                _course;
        private IElementWithInput           _activeElement;
        /// <summary>
        /// Element currently highlighted from the selected UI object; OnMenuFocusChanged compares
        /// against it so it reacts only when the selection moves to a different element.
        /// </summary>
        private IElementWithInput           _hoveredElement;
        /// <summary>
        /// Stays None until SetupCourseEditButtons activates the StudentInfo tab.
        /// </summary>
        private ETabState                   _currentTab                  = ETabState.None;
        /// <summary>
        /// When set, UpdateInput clears it and ignores navigation for that one call.
        /// </summary>
        private bool                        _skipInputThisFrame          = false;
        /// <summary>
        /// Normalised vertical scroll position (0 bottom, 1 top) shared by focus-driven scrolling
        /// and ScrollVertical, so stick steps continue from where focus last scrolled.
        /// </summary>
        private float                       _cachedScrollPosition;
        /// <summary>
        /// Widgets bound for the requirement lists; CalculateCourseRequirements destroys these
        /// before binding a new set.
        /// </summary>
        private List<Widget>                _instantiatedWidgets         = new List<Widget>();
        private bool _canIncrementStudentIntake = false;
        /// <summary>
        /// Pending values changed by the steppers; the course itself changes only when
        /// AcceptAllChanges writes them back, and ResetAllChangesToDefault overwrites them with the
        /// course defaults.
        /// </summary>
        private int _temporaryFeeValue          = 0;
        private int _temporaryIntakeValue       = 0;
        private int _temporaryApplicantValue    = 0;
        /// <summary>
        /// Values read from the course when editing starts, kept alongside the pending ones.
        /// </summary>
        private int _initialFeeValue            = 0;
        private int _initialApplicantValue      = 0;
        /// <summary>
        /// Applicants per intake; intake and applicant counts are converted by dividing or
        /// multiplying by it, so SetCourse must set it before any conversion, and it must not be
        /// zero.
        /// </summary>
        private int _upgradeApplicants          = 0;
        /// <summary>
        /// Fee change per stepper press, taken from the course's PriceFidelity; also the lowest fee
        /// allowed once fee editing ends.
        /// </summary>
        private int _tuitionFeeStepValue        = 0;
        /// <summary>
        /// Last valid index of _learningRateColours, cached in SetCourse; five colours give 4.
        /// </summary>
        private int _learningRateColoursMaxIndex = 0;
        /// <summary>
        /// Requirement rows rebuilt on every CalculateCourseRequirements call; the first
        /// qualification row also feeds the assessment score.
        /// </summary>
        private List<WidgetCourseRequirement.Data>  _rooms;
        private List<WidgetCourseRequirement.Data>  _selfStudy;
        private List<WidgetCourseRequirement.Data>  _qualifications;
        
        private CourseManagementMenu.EPromptState _currentPromptState;
        /// <summary>
        /// Handle for the course icon load, kept so the previous icon can be released when another
        /// course is shown.
        /// </summary>
        private BELLENO.Core.Addressables.SpriteAsyncOperationHandle _courseIconOperationHandle;
        
        public void Awake()
        {
            
        }

        /// <summary>
        /// Must run once before SetCourse. Besides storing the parent and the widget registry, it
        /// hooks each tooltip's spawn event, so tooltip content is filled from the pending values
        /// at the moment the tooltip appears rather than when the course is set. The spawned
        /// tooltip is cast with as, so one that is not a TooltipWithTitle arrives as null.
        /// </summary>
        public void Setup(CourseManagementMenu parentHub)
        {
            _parentHub          = parentHub;
            _widgets            = Singleton.Get<WidgetRegistry>();
            _tooltipApplications.Tooltip.Event_OnTooltipSpawn += tooltip => UpdateApplicationsTooltip(tooltip as TooltipWithTitle);
            _tooltipStudentIntake.Tooltip.Event_OnTooltipSpawn += tooltip => UpdateStudentIntakeTooltip(tooltip as TooltipWithTitle);
            _tooltipTuitionFees.Tooltip.Event_OnTooltipSpawn += tooltip => UpdateTuitionFeesTooltip(tooltip as TooltipWithTitle);
            _tooltipLearningRate.Tooltip.Event_OnTooltipSpawn += tooltip => UpdateLearningRateTooltip(tooltip as TooltipWithTitle);
        }

        /// <summary>
        /// Returns a fixed one applicant per intake, so intake and applicant counts convert one to
        /// one while it stays so.
        /// </summary>
        private int CalculateUpgradeApplicants()
        {
            return 1;
        }

        /// <summary>
        /// Loads a course into the panel. The order matters: the colour index and applicants per
        /// intake must be known before SetupCourseEditButtons divides by _upgradeApplicants, and
        /// the fee step must be set before the stepper callbacks use it.
        /// </summary>
        public void SetCourse(CourseConfig course)
        {
            _course = course;
            
            _learningRateColoursMaxIndex = _learningRateColours.Length - 1;
            _upgradeApplicants = CalculateUpgradeApplicants();
            Log.Dev.Write("Upgrade value: " + 1);

            _courseName.text    = course.courseNameKey.ToLocalisedCourseName();
            _tabTitle.text      = course.courseNameKey.ToLocalisedCourseName();
            _tuitionFeeStepValue = course.PriceFidelity;

            // Releases the previous course's icon handle before it is replaced, so switching
            // courses does not keep the old sprite loaded through this handle.
            if (_courseIconOperationHandle.IsValid())
                _courseIconOperationHandle.Release();
            
            _courseIconOperationHandle = course.GetIconHandle();
            // The sprite is assigned only when the load completes, so the old icon stays visible
            // until then; a failed load only logs and leaves the image as it was.
            _courseIconOperationHandle.LoadAssetAsFuture().Observe(
                (s) => _courseIcon.sprite = s,
                (ex) => Log.Dev.Error("Failed to load course icon: " + ex));
            
            // Each SetCourse call runs SetupTabs again, which adds another set of listeners to
            // each tab; every set calls ActivateTab with the same tab, so the page shown is the
            // same but the handler runs once per set.
            SetupTabs();
            SetupCourseEditButtons();
            CalculateStudentSatisfactionWithFees();        // Widget value etc. calculated but wont be displayed
            CalculateCourseRequirements(course);           // Widget value etc. calculated but wont be displayed
        }

        public void AddListeners()
        {
        }

        public void RemoveListeners()
        {
        }
        
        public void Cleanup()
        {
            RemoveListeners();
        }

        /// <summary>
        /// Links each tab to ActivateTab through three routes (gaining focus, selection and click),
        /// so keyboard, gamepad and pointer all switch the page. It also sets each tab's localised
        /// title.
        /// </summary>
        private void SetupTabs()
        {
            _studentIntakeTab.TitleLabel.text           = _studentIntakeTabTitle.GetLocalisedString();
            _studentIntakeTab.onAcquireFocus   += () => ActivateTab(ETabState.StudentIntake);
            _studentIntakeTab.onSelect.AddListener(() => ActivateTab(ETabState.StudentIntake));
            _requirementsTab.TitleLabel.text            = _requirementsTabTitle.GetLocalisedString();
            _requirementsTab.onAcquireFocus    += () => ActivateTab(ETabState.Requirements);
            _requirementsTab.onSelect.AddListener(() => ActivateTab(ETabState.Requirements));
            _studentInfoTab.TitleLabel.text             = _studentInfoTabTitle.GetLocalisedString();
            _studentInfoTab.onAcquireFocus     += () => ActivateTab(ETabState.StudentInfo);
            _studentInfoTab.onSelect.AddListener(() => ActivateTab(ETabState.StudentInfo));
            _courseOverviewTab.TitleLabel.text          = _courseOverviewTabTitle.GetLocalisedString();
            _courseOverviewTab.onAcquireFocus  += () => ActivateTab(ETabState.CourseOverview);
            _courseOverviewTab.onSelect.AddListener(() => ActivateTab(ETabState.CourseOverview));
            _courseInfoTab.TitleLabel.text              = _courseInfoTabTitle.GetLocalisedString();
            _courseInfoTab.onAcquireFocus      += () => ActivateTab(ETabState.CourseInfo);
            _courseInfoTab.onSelect.AddListener(() => ActivateTab(ETabState.CourseInfo));

            _studentIntakeTab.onClick.AddListener(() =>  ActivateTab(ETabState.StudentIntake));
            _requirementsTab.onClick.AddListener(() =>   ActivateTab(ETabState.Requirements));
            _studentInfoTab.onClick.AddListener(() =>    ActivateTab(ETabState.StudentInfo));
            _courseOverviewTab.onClick.AddListener(() => ActivateTab(ETabState.CourseOverview));
            _courseInfoTab.onClick.AddListener(() =>     ActivateTab(ETabState.CourseInfo));
        }

        private void SetupData()
        {
          
        }
        
        /// <summary>
        /// Seeds the pending values from the course, opens the StudentInfo page and wires the two
        /// steppers. End-edit handlers are added with +=, so they accumulate over repeated calls,
        /// while the increment and decrement handlers are assigned with = and replace earlier ones.
        /// </summary>
        private void SetupCourseEditButtons()
        {
            // Existing course change or course creation
            _initialFeeValue = _course.TuitionFee;
            _initialApplicantValue = _course.CourseApplicantCount;

            _temporaryFeeValue = _initialFeeValue;
            _temporaryIntakeValue = _course.CourseIntakeValue;
            _temporaryApplicantValue = _course.CourseApplicantCount;
            
            // A course without a stored intake gets one derived from its applicants, rounded down;
            // 25 applicants at 1 per intake give 25, and at 3 per intake would give 8.
            if (_temporaryIntakeValue == 0)
            {
                // Assign Intake Value
                _temporaryIntakeValue = Mathf.FloorToInt((float)_course.CourseApplicantCount / (float)_upgradeApplicants);
            }
            
            // Hides the other pages before ActivateTab runs; the intake page is left to
            // ActivateTab, which hides it as well.
            _requirementsContent.SetActive(false);
            _studentInfoContent.SetActive(false);
            _courseOverviewContent.SetActive(false);
            _courseInfoContent.SetActive(false);

            _currentTab = ETabState.StudentInfo;
            ActivateTab(ETabState.StudentInfo);

            _studentIntake.Event_OnEndEdit += ((step) => OnStopEditingIntakeValue());
            // Intake steps by one, then the applicant count is recalculated; no bound is applied
            // here, so the value can drop below zero until UpdateStudentIntakeAndValues clamps it.
            _studentIntake.Event_OnIncrement = () => { _temporaryIntakeValue += 1; UpdateApplicantsAndIntake(); CalculateStudentSatisfactionWithFees(); };
            _studentIntake.Event_OnDecrement = () => { _temporaryIntakeValue -= 1; UpdateApplicantsAndIntake(); CalculateStudentSatisfactionWithFees(); };
            
            _tuitionFees.Event_OnEndEdit += ((step) => OnStopEditingTuitionValue());
            // Fee steps by _tuitionFeeStepValue; OnStopEditingTuitionValue later raises anything
            // below one step back up to one step.
            _tuitionFees.Event_OnIncrement = () => { _temporaryFeeValue += _tuitionFeeStepValue; CalculateStudentSatisfactionWithFees(); };
            _tuitionFees.Event_OnDecrement = () => { _temporaryFeeValue -= _tuitionFeeStepValue; CalculateStudentSatisfactionWithFees(); };
            
            RefreshChangesBorders();
        }

        /// <summary>
        /// Polls the event system each frame rather than waiting for callbacks, so any change of
        /// selected object, by pointer or by navigation, reaches OnMenuFocusChanged. A selected
        /// object without a UINavigationFocus counts as no focus.
        /// </summary>
        private void Update()
        {
            var selectedObject = EventSystem.current.currentSelectedGameObject;
            var newFocus = selectedObject != null ? selectedObject.GetComponent<UINavigationFocus>() : null;
            
            if (newFocus == _studentIntakeInitialFocus && _temporaryIntakeValue <= 0)
                if (newFocus != null) newFocus.Select();
            
            OnMenuFocusChanged(newFocus);
        }
        
        /// <summary>
        /// Moves the highlight from the previous element to the new one and scrolls the content so
        /// the new element is in view. Nothing happens while the same element stays selected, and
        /// with no focus the old highlight is cleared. Elements whose GetText returns null do not
        /// scroll the view.
        /// </summary>
        private void OnMenuFocusChanged(UINavigationFocus focus)
        {
            if (focus == null)
            {
                _hoveredElement?.GainFocus(false);
                _hoveredElement = null;
                return;
            }
            
            IElementWithInput element = focus.Element as IElementWithInput;
            if (_hoveredElement == element)
                return;
            
            _hoveredElement?.GainFocus(false);
            element?.GainFocus(true);
            _hoveredElement = element;

            if (element?.GetText() == null)
                return;

            // Maps the element's local y to a normalised scroll value, taking the content's centre
            // as y = 0. For content 1000 high and an element 100 high, topBound is 900; an element
            // at y -200 gives 1 - (300 / 900) ≈ 0.67, clamped into 0..1.
            Vector3 anchorPos = focus.transform.localPosition;
            float topBound = _contentScroller.content.sizeDelta.y - focus.GetComponent<RectTransform>().rect.height;
            _cachedScrollPosition = Mathf.Clamp01(1 - ((anchorPos.y + (_contentScroller.content.sizeDelta.y * .5f)) / topBound));
            _contentScroller.normalizedPosition = new Vector2(.5f, _cachedScrollPosition);
        }

        /// <summary>
        /// Called by the parent menu with its current focus. Input prompts are refreshed before the
        /// skip check, so they update even on a skipped call. Left and right change the tab; up and
        /// down scroll by a tenth of the range on every page; a direction outside the enum throws.
        /// </summary>
        public void UpdateInput(ref UINavigationFocus currentFocus)
        {
            HandleInputPrompts(currentFocus);

            // Exit Programmatically
            if (_skipInputThisFrame)
            {
                _skipInputThisFrame = false;
                return;
            }
            
            if (currentFocus == null) return;
            
            var navigationAxis = currentFocus.GetNavigationDirection();
            var navigationDirection = MenuHelper.ConvertAxisToNavigationDirection(navigationAxis);

            switch (navigationDirection)
            {
                case ENavigationDirection.None:
                    return;
                case ENavigationDirection.Left:
                    SelectNewTab(false);
                    break;
                case ENavigationDirection.Right:
                    SelectNewTab(true);
                    break;
                // With _currentTab at None neither inner switch matches, so up and down do
                // nothing.
                case ENavigationDirection.Up:
                    switch (_currentTab)
                    {
                        case ETabState.StudentIntake:
                            ScrollVertical(.1f);
                            break;
                        case ETabState.Requirements:
                            ScrollVertical(.1f);
                            break;
                        case ETabState.StudentInfo:
                            ScrollVertical(.1f);
                            break;
                        case ETabState.CourseOverview:
                            ScrollVertical(.1f);
                            break;
                        case ETabState.CourseInfo:
                            ScrollVertical(.1f);
                            break;
                    }
                    break;
                case ENavigationDirection.Down:
                    switch (_currentTab)
                    {
                        case ETabState.StudentIntake:
                            ScrollVertical(-.1f);
                            break;
                        case ETabState.Requirements:
                            ScrollVertical(-.1f);
                            break;
                        case ETabState.StudentInfo:
                            ScrollVertical(-.1f);
                            break;
                        case ETabState.CourseOverview:
                            ScrollVertical(-.1f);
                            break;
                        case ETabState.CourseInfo:
                            ScrollVertical(-.1f);
                            break;
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Does nothing while no element is active.
        /// </summary>
        private void SetActiveElementSelected(bool selected)
        {
            if (_activeElement == null)
                return;
            
            _activeElement.SetSelectedVisuals(selected);
        }

        /// <summary>
        /// Moves one tab left or right in ETabState order without wrapping: forward on CourseInfo
        /// and back on StudentIntake keep the same tab. ActivateTab runs even when the tab did not
        /// change, which scrolls back to the top. From None the tab stays None and ActivateTab then
        /// throws, so a real tab must be active first.
        /// </summary>
        private void SelectNewTab(bool forward)
        {
            // Change the tab state but only if the option is actually available
            switch (_currentTab)
            {
                case ETabState.StudentIntake:
                    _currentTab = forward ? ETabState.Requirements : _currentTab;
                    break;
                case ETabState.Requirements:
                    _currentTab = forward ? ETabState.StudentInfo : ETabState.StudentIntake;
                    break;
                case ETabState.StudentInfo:
                    _currentTab = forward ? ETabState.CourseOverview : ETabState.Requirements;
                    break;
                case ETabState.CourseOverview:
                    _currentTab = forward ? ETabState.CourseInfo : ETabState.StudentInfo;
                    break;
                case ETabState.CourseInfo:
                    _currentTab = forward ? _currentTab : ETabState.CourseOverview;
                    break;
                case ETabState.None:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            
            ActivateTab(_currentTab);
        }
        
        /// <summary>
        /// Shows exactly one page, marks its tab as selected, hides the four others and scrolls to
        /// the top (normalised y = 1). Only the StudentIntake case refreshes the change borders.
        /// Passing None reaches the default case and throws.
        /// </summary>
        private void ActivateTab(ETabState newTab)
        {
            _currentTab = newTab;
            
            switch (newTab)
            {
                case ETabState.StudentIntake:
                    RefreshChangesBorders();
                    _studentIntakeContent.SetActive(true);
                    _studentIntakeTab.SetState(true);
                    _requirementsContent.SetActive(false);
                    _requirementsTab.SetState(false);
                    _studentInfoContent.SetActive(false);
                    _studentInfoTab.SetState(false);
                    _courseOverviewContent.SetActive(false);
                    _courseOverviewTab.SetState(false);
                    _courseInfoContent.SetActive(false);
                    _courseInfoTab.SetState(false);
                    _contentScroller.normalizedPosition = new Vector2(.5f, 1);                     
                    break;
                case ETabState.Requirements:
                    _studentIntakeContent.SetActive(false);
                    _studentIntakeTab.SetState(false);
                    _requirementsContent.SetActive(true);
                    _requirementsTab.SetState(true);
                    _studentInfoContent.SetActive(false);
                    _studentInfoTab.SetState(false);
                    _courseOverviewContent.SetActive(false);
                    _courseOverviewTab.SetState(false);
                    _courseInfoContent.SetActive(false);
                    _courseInfoTab.SetState(false);
                    _contentScroller.normalizedPosition = new Vector2(.5f, 1);
                    break;
                case ETabState.StudentInfo:
                    _studentIntakeContent.SetActive(false);
                    _studentIntakeTab.SetState(false);
                    _requirementsContent.SetActive(false);
                    _requirementsTab.SetState(false);
                    _studentInfoContent.SetActive(true);
                    _studentInfoTab.SetState(true);
                    _courseOverviewContent.SetActive(false);
                    _courseOverviewTab.SetState(false);
                    _courseInfoContent.SetActive(false);
                    _courseInfoTab.SetState(false);
                    _contentScroller.normalizedPosition = new Vector2(.5f, 1);
                    break;  
                case ETabState.CourseOverview:
                    _studentIntakeContent.SetActive(false);
                    _studentIntakeTab.SetState(false);
                    _requirementsContent.SetActive(false);
                    _requirementsTab.SetState(false);
                    _studentInfoContent.SetActive(false);
                    _studentInfoTab.SetState(false);
                    _courseOverviewContent.SetActive(true);
                    _courseOverviewTab.SetState(true);
                    _courseInfoContent.SetActive(false);
                    _courseInfoTab.SetState(false);
                    _contentScroller.normalizedPosition = new Vector2(.5f, 1);
                    break;
                case ETabState.CourseInfo:
                    _studentIntakeContent.SetActive(false);
                    _studentIntakeTab.SetState(false);
                    _requirementsContent.SetActive(false);
                    _requirementsTab.SetState(false);
                    _studentInfoContent.SetActive(false);
                    _studentInfoTab.SetState(false);
                    _courseOverviewContent.SetActive(false);
                    _courseOverviewTab.SetState(false);
                    _courseInfoContent.SetActive(true);
                    _courseInfoTab.SetState(true);
                    _contentScroller.normalizedPosition = new Vector2(.5f, 1);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(newTab), newTab, null);
            }
        }

        /// <summary>
        /// Moves the scroll by direction, checking the 0..1 limits against the scroller's live
        /// position. At 0.95 a step of 0.1 sets exactly 1.0; at 0.5 the cached value gains 0.1,
        /// giving 0.6, which is then applied.
        /// </summary>
        private void ScrollVertical(float direction)
        {
            if (_contentScroller.normalizedPosition.y + direction > 1.0f)
                _cachedScrollPosition = 1.0f;
            else if (_contentScroller.normalizedPosition.y + direction < 0.0f)
                _cachedScrollPosition = 0.0f;
            else
                _cachedScrollPosition += direction;

            _contentScroller.normalizedPosition = new Vector2(.5f, _cachedScrollPosition);
        }

        /// <summary>
        /// Clamps the pending intake and fee at zero and recomputes applicants from the intake: an
        /// intake of -2 becomes 0 with 0 applicants, and an intake of 4 at 1 per intake gives 4
        /// applicants.
        /// </summary>
        private void UpdateStudentIntakeAndValues()
        {
            _temporaryIntakeValue = Mathf.Max(0, _temporaryIntakeValue);
            _temporaryApplicantValue = _temporaryIntakeValue * _upgradeApplicants;

            _temporaryFeeValue = Mathf.Max(_temporaryFeeValue, 0);
        }

        /// <summary>
        /// Writes the pending fee, applicants and intake to the course in that order; the pending
        /// fields keep their values afterwards.
        /// </summary>
        private void AcceptAllChanges()
        {
            _course.TrySetValue_CourseInformation(_temporaryFeeValue);
            _course.TrySetValue_CourseApplicants(_temporaryApplicantValue);
            _course.TrySetValue_CourseIntakeValue(_temporaryIntakeValue);
            RefreshChangesBorders();
        }

        /// <summary>
        /// Replaces the pending values with the course defaults and writes the fee into the stepper
        /// text with a "/yr" suffix, so 9000 shows as "9000/yr"; nothing reaches the course until
        /// AcceptAllChanges. The panel then returns to the StudentInfo page.
        /// </summary>
        private void ResetAllChangesToDefault()
        {
            // Data being pulled from a CourseInstance, these are generated by CourseConfig.SpawnCourseInstance();
            _temporaryFeeValue          = _course.GetDefaultPrice();
            _temporaryIntakeValue       = _course.GetDefaultIntake();
            _temporaryApplicantValue    = _course.GetDefaultApplicants();

            // UI Values
            _tuitionFees.Widget_TextField.text = String.Concat(_temporaryFeeValue.ToString(), "/yr");
            _requirementsContent.SetActive(false);
            _studentInfoContent.SetActive(false);
            _courseOverviewContent.SetActive(false);
            _courseInfoContent.SetActive(false);

            _currentTab = ETabState.StudentInfo;
            ActivateTab(ETabState.StudentInfo);
        }

        /// <summary>
        /// Raises a fee below one step to exactly one step: with a step of 500, a pending fee of
        /// 200 becomes 500, while 1500 is kept.
        /// </summary>
        private void OnStopEditingTuitionValue()
        {
            _temporaryFeeValue = Mathf.Max(_tuitionFeeStepValue, _temporaryFeeValue);
            RefreshChangesBorders();
        }

        private void OnStopEditingIntakeValue()
        {
        }

        private void RefreshChangesBorders()
        {
        }

        /// <summary>
        /// Plays the deselect sound before asking the parent menu to reverse the camera move.
        /// </summary>
        private void GoBack()
        {
            _parentHub.PlayMenuSfx(ECourseMenuSfx.Deselect);
            _parentHub.RevertCameraTransition();
        }

        /// <summary>
        /// Applicants are updated before the learning rate.
        /// </summary>
        private void UpdateCourseStudentValues()
        {
            UpdateApplicantsAndIntake();
            UpdateLearningRate();
        }

        /// <summary>
        /// Rebuilds the pending applicant count in whole intakes. The course's stored applicants
        /// are turned into intakes rounding up, then the gap between the pending applicants and the
        /// pending intake times per-intake is added as whole intakes rounding down. With 3 per
        /// intake: 30 stored gives 10 intakes; 33 pending applicants with intake 10 leave a gap of
        /// 3, one intake, so 33. The label shows at least 0, while the stored field itself is not
        /// clamped.
        /// </summary>
        private void UpdateApplicantsAndIntake()
        {
            int currentApplicantCount   = _course.CourseApplicantCount;
            int currentIntakeCount      = Mathf.CeilToInt((float)currentApplicantCount / (float)_upgradeApplicants);
            
            int applicationIncrease = (_temporaryApplicantValue - _temporaryIntakeValue * _upgradeApplicants);
            int applicationsToIntake = Mathf.FloorToInt((float)applicationIncrease / (float)_upgradeApplicants);

            int newApplicantValue = (currentIntakeCount + applicationsToIntake) * _upgradeApplicants;

            _temporaryApplicantValue = newApplicantValue;
            _textApplicants.Set(Mathf.Max(0, newApplicantValue).ToString());
        }

        /// <summary>
        /// Picks a colour by scaling the rate by the highest colour index, rounding and clamping;
        /// with five colours a rate of 0.5 gives index 2. The rate is requirement satisfaction
        /// multiplied by average happiness.
        /// </summary>
        private void UpdateLearningRate()
        {
            float averageHappiness = CalculateAverageStudentHappiness();
            float averageRequirementSatisfaction = 0;

            float happiness = Mathf.Max(1, 1.5f * averageHappiness);
            float rate = averageRequirementSatisfaction * averageHappiness;
            
            int index = Mathf.Clamp(Mathf.RoundToInt((float)_learningRateColoursMaxIndex * rate),0, _learningRateColoursMaxIndex);
            _learningRateBackground.color = _learningRateColours[index];
        }

        /// <summary>
        /// Returns a fixed 3.2; the happiness bar shows it as 320 after scaling by 100.
        /// </summary>
        private float CalculateAverageStudentHappiness()
        {
            // Student happiness
            return 3.2f;
        }

        private void CalculateStudentSatisfactionWithFees()
        {
        }

        /// <summary>
        /// Rebuilds the requirements page and fills the student and overview statistics from the
        /// course. Old widgets are unregistered and destroyed first. Rooms, one self-study entry
        /// and staff qualifications are then parsed into data and each bound to a new widget. The
        /// rest of the method sets text, colours and the per-year breakdown from the course's
        /// averages.
        /// </summary>
        private void CalculateCourseRequirements(CourseConfig course)
        {
            foreach (var widget in _instantiatedWidgets)
            {
                // Unregistered before the null check, so the entry is dropped even for a widget
                // whose object is already gone; only live objects are destroyed.
                _widgets.Remove(widget);
                if (widget != null) Destroy(widget.gameObject);
            }
            _instantiatedWidgets.Clear();

            _rooms         = new List<WidgetCourseRequirement.Data>();
            // Each call builds fresh lists and binds new widgets; the widgets from an earlier
            // call are destroyed above, so only one set stays in the roots.
            _selfStudy     = new List<WidgetCourseRequirement.Data>();
            _qualifications = new List<WidgetCourseRequirement.Data>();
            
            // Rooms
            foreach (var req in course.RequiredRooms)
            {
                // Room entries use the object name as Name:Level; names that do not split into
                // exactly two parts are skipped, and a non-numeric level makes int.Parse throw.
                // "LabRoom:2" gives nameID "LabRoom", iconId "Lab" (trailing "Room" removed) and
                // level 2.
                var reqSplit = req.name.Split(':');
                if (reqSplit.Length != 2) continue;
                
                var data = new WidgetCourseRequirement.Data();
                data.nameID = reqSplit[0];
                data.iconId = reqSplit[0].EndsWith("Room") ? reqSplit[0].Remove(reqSplit[0].Length - 4, 4) : reqSplit[0];
                data.level  = int.Parse(reqSplit[1]);
                // Rooms are always marked as satisfied here.
                data.satisfied = true;
                _rooms.Add(data);
            }
            if (_rooms.Count > 0)
            {
                foreach (var req in _rooms)
                    AddWidget(_prefabRoomRequired, _rootRequirementRooms).RequirementData = req;
            }

            // Self-Study
            WidgetCourseRequirement.Data selfStudyData = new WidgetCourseRequirement.Data();
            // One fixed self-study row at level 0, always satisfied.
            selfStudyData.nameID = "SelfStudyLevel";
            selfStudyData.iconId = "None";
            selfStudyData.level  = 0;
            selfStudyData.satisfied = true;
            _selfStudy.Add(selfStudyData);

            foreach (var req in _selfStudy)
                AddWidget(_prefabSelfStudyRequired, _rootRequirementSelfStudy).RequirementData = req;

            // Qualifications - Determines which stocks are fetched and the value for Learning Rate request is updated
            // Format is StaffStock:Level:Quantity (TutorStock:UCAS:9)
            foreach (var req in course.RequiredQualificationsForStaff)
            {
                // Entries that do not split into exactly three fields are skipped. The first two
                // fields form the stock name used to ask the parent menu for staff data; its reply
                // is parsed with thousands separators allowed, so "1,200" reads as 1200.
                // Non-numeric text in that reply, the level or the quantity makes int.Parse throw.
                var reqSplit = req.Split(':');
                if (reqSplit.Length != 3) continue;
                
                var data = new WidgetCourseRequirement.Data();
                data.stockName  = $"{reqSplit[0]}:{reqSplit[1]}";
                data.summinedValue = int.Parse(_parentHub.StaffInfo_RetreiveData(data.stockName), System.Globalization.NumberStyles.AllowThousands);
                data.nameID     = reqSplit[0];
                data.iconId     = reqSplit[0];
                data.level      = int.Parse(reqSplit[1]);
                var locVal      = int.Parse(reqSplit[2]);
                data.quantityText = locVal.ToString();
                data.quantityTextTooltip = string.Format(_qualifiedStaffFormatString.GetLocalisedString(), locVal);
                // A requirement is met when the matched staff count reaches the quantity: 12
                // against 9 is satisfied, 8 against 9 is not.
                data.satisfied  = data.summinedValue >= locVal;
                data.addedToTeamShouldShow = true;
                _qualifications.Add(data);
            }
            // Bind widgets
            if (_qualifications.Count > 0)
            {
                // Binds one widget per qualification. The assessment score uses only the first
                // qualification: active teachers times 100 divided by its staff count, so 6
                // teachers and 12 staff give 50; a count of zero shows 0 instead of dividing.
                foreach (var req in _qualifications)
                    AddWidget(_prefabQualificationRequired, _rootRequirementQualification).RequirementData = req;

                // Update teacher based widgets
                _barAssessmentScore.Value = _qualifications[0].summinedValue > 0
                    ? (short)((int.Parse(_parentHub.RetreiveCampusActiveTeachers_Value()) * 100) /
                               _qualifications[0].summinedValue)
                    : (short)0;

                _assessmentScoreNotApplicable.SetActive(false);
                _assessmentScoreValid.SetActive(true);

                // Student happiness 
                _studentHappiness.Value = (short)(CalculateAverageStudentHappiness() * 100);
            }
            else
            {
                // Without qualifications the score is shown as not applicable, and the happiness
                // bar keeps whatever value it had.
                _assessmentScoreNotApplicable.SetActive(true);
                _assessmentScoreValid.SetActive(false);
            }

            // Shows the course's stored applicant count, not the pending one.
            _numberOfStudentsLabel.text = course.CourseApplicantCount.ToString();
            _courseDescription.text     = "<font-weight=\"400\">" + course.courseNameKey.ToLocalisedCourseDescription();
            _difficultyText.text        = course.DifficultyLevel.ToLocalisedDifficultyLevel();
            _difficultyBackground.color = course.StudentDifficultyLevelColourUI;
            // Pairs the year count with a localised string chosen by that count, e.g. 3 followed
            // by the form for 3.
            _durationText.text          = course.DurationYears.ToString() + " " + _courseDurationLocalisedString.Get( course.DurationYears);
            int students                = course.AverageStudentCount;
            int graduates               = course.AverageCoursePassedCount;
            // Students minus passes, which can be negative; the display below clamps it at zero.
            int dropouts                = course.AverageStudentCount - course.AverageCoursePassedCount;

            // Student per year
            for (int i = 0; i < _textStudentsPerYearNumbers.Length; i++)
            {
                // Activate year as needed
                if (i + 1 > _course.DurationYears)
                    _rootClassesPerYear[i].gameObject.SetActive(false);
                else
                {
                    // Only years within DurationYears are shown, and i also indexes
                    // _rootClassesPerYear, so that array needs at least as many entries as the
                    // stat widgets. The first year shows students / duration (120 over 3 years
                    // gives 40); later years show (students - passed) / duration, so 120 with 90
                    // passed gives 10. The ushort cast drops fractions.
                    _rootClassesPerYear[i].gameObject.SetActive(true);
                    // Convert to raw value
                    if (i == 0)
                        _textStudentsPerYearNumbers[0].StatValue = (ushort)(
                            (float)students / (float)_course.DurationYears);
                    else
                        _textStudentsPerYearNumbers[i].StatValue =
                            (ushort)((float)(students - _course.AverageCoursePassedCount) / (float)_course.DurationYears);

                    // The chart gets each year's value as the stat widget's own text, so bar and
                    // number match.
                    _barStudentsPerYearBreakdown.SetAbsoluteValue(i, _textStudentsPerYearNumbers[i].ReadValueToString());
                }
            }
            
            // Update score
            _studentsGraduatedText.SetText("<b>" + graduates + "</b>");
            // Failed is always shown as 0; expelled is half the non-graduates, so 120 students and
            // 90 graduates give 15, and an odd gap prints a fraction such as 15.5.
            _studentsFailedText.SetText("<b>" + 0 + "</b>");
            _studentsExpelledText.SetText("<b>" + .5f * (students - graduates) + "</b>");
            _studentsDroppedOutText.SetText("<b>" + (dropouts > 0 ? dropouts : 0) + "</b>");
        }

        
        /// <summary>
        /// Binds a copy of the prefab under root through the widget registry and activates it
        /// explicitly before returning it.
        /// </summary>
        private T AddWidget<T>(T prefab, [Optional] Transform root) where T : Widget
        {
            // Each bound widget is tracked in _instantiatedWidgets; the list is cleared when the
            // requirements are rebuilt.
            T newWidget = _widgets.Bind(prefab, root);
            newWidget.gameObject.SetActive(true);
            _instantiatedWidgets.Add(newWidget);
            return newWidget;
        }
        
        /// <summary>
        /// Shows the pending applicant count rather than the course's stored one, so the tooltip
        /// reflects unsaved edits.
        /// </summary>
        private void UpdateApplicationsTooltip(TooltipWithTitle tooltip)
        {
            var localisation = Singleton.Get<Localiser>();
            tooltip.Title.Set(localisation.GetLocalisedString("TT_FinanceMenu_Applications_Title"));
            tooltip.Widgets[0].GetComponentInChildren<TMP_Text>().text = 
                "<b>" + _temporaryApplicantValue +
                "</b> " + localisation.GetLocalisedString("TT_CourseList_Applications");
        }
        
        /// <summary>
        /// Fills six text widgets by index, so the tooltip needs at least six; each translation
        /// call passes a key together with English text. The last line formats the finance
        /// manager's staff living cost as currency with no decimals in the current culture.
        /// </summary>
        private void UpdateStudentIntakeTooltip(TooltipWithTitle tooltip)
        {
            var localisation = Singleton.Get<Localiser>();
            var financeManager = Singleton.Get<FinanceManager>();
            
            tooltip.Title.Set(TermsAndConditions.GetTranslation("TT_FinanceMenu_Students_Title"));
            tooltip.Widgets[0].GetComponentInChildren<TMP_Text>().text = "<b>" + _temporaryApplicantValue + 
                "</b> " + TermsAndConditions.GetTranslation("TT_CourseList_Applications", "applications per intake");
            
            tooltip.Widgets[1].GetComponentInChildren<TMP_Text>().text =
                TermsAndConditions.GetTranslation(
                    "TT_CourseMenu_EditInspector_Intake_01", 
                    "Intakes do not directly affect your finances.");
            
            tooltip.Widgets[2].GetComponentInChildren<TMP_Text>().text = 
                TermsAndConditions.GetTranslation(
                    "TT_CourseMenu_EditInspector_Intake_02", 
                    "You may only enroll one intake per campus per academic year.");
            
            tooltip.Widgets[3].GetComponentInChildren<TMP_Text>().text = 
                TermsAndConditions.GetTranslation(
                    "TT_CourseMenu_EditInspector_Intake_03", 
                    "Particular combinations of intakes across courses can help you to manage your monthly income and investments.");
            
            tooltip.Widgets[4].GetComponentInChildren<TMP_Text>().text = 
                TermsAndConditions.GetTranslation(
                    "TT_CourseMenu_EditInspector_Intake_04", 
                    "Each intake also incurs its own living costs.");
            
            tooltip.Widgets[5].GetComponentInChildren<TMP_Text>().text = 
                "<b>" + financeManager.StaffLivingCost.ToString("C0") + "/year</b> " +
                TermsAndConditions.GetTranslation("TT_CourseMenu_EditInspector_Intake_05", "Is the living cost per 100 students.");
        }

        /// <summary>
        /// Shows the pending fee as currency with no decimals, formatted by the current culture,
        /// followed by the localised cost label.
        /// </summary>
        private void UpdateTuitionFeesTooltip(TooltipWithTitle tooltip)
        {
            var localisation = Singleton.Get<Localiser>();
            tooltip.Title.Set(localisation.GetLocalisedString("TT_FinanceMenu_Price_Title"));
            tooltip.Widgets[0].GetComponentInChildren<TMP_Text>().text = "<b>" 
                                                                         + _temporaryFeeValue.ToString("C0") + 
                                                                         "</b> " + localisation.GetLocalisedString("TT_CourseList_Cost");
        }

        /// <summary>
        /// Static because it reads only localised strings; the tooltip needs at least two text
        /// widgets.
        /// </summary>
        private static void UpdateLearningRateTooltip(TooltipWithTitle tooltip)
        {
            var localisation = Singleton.Get<Localiser>();
            tooltip.Title.Set(localisation.GetLocalisedString("TT_CourseList_LearningRateTitle")); 
            tooltip.Widgets[0].GetComponentInChildren<TMP_Text>().text =
                localisation.GetLocalisedString("TT_CourseList_LearningRateExample1");
            tooltip.Widgets[1].GetComponentInChildren<TMP_Text>().text =
                localisation.GetLocalisedString("TT_CourseList_LearningRateExample2");
        }
    }
}
