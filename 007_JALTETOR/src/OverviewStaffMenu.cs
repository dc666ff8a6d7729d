/*
 * Drives the staff page of an overview hub, which has three views chosen by tab buttons: district
 * summary figures with need bars, a status distribution histogram, and a skills list of
 * qualifications. Every button handler stores the chosen page, status type or qualification filter
 * and then calls RefreshData. RefreshData rebuilds the per-filter staff lists and qualification
 * counts from the live game state and redraws only the active page. The distribution bars are
 * filled from a count array that runs parallel to the bar list, and the skills page feeds its
 * sorted rows to a scroll view through the data-provider interface. Setup, Activate and
 * UpdateInput share flags to restore controller focus when the menu comes back.
 */
using System.Collections.Generic;
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;
using TMPro;
using UnityEngine;
using UnityEngine.Serialization;
using I2.Loc;
using BELLENO.Game;

namespace JALTETOR
{
    public partial class OverviewStaffMenu : OverviewSubMenu, IScrollViewContentDataProvider
    {
        /// <summary>
        /// Pages of the menu. The three tab handlers set it and RefreshData switches on it. Summary
        /// is the first value and so the field's default, which means a fresh menu builds the
        /// summary page.
        /// </summary>
        private enum EState
        {
            Summary,
            Status,
            Skills,
        }

        /// <summary>
        /// Need or metric whose spread is shown. It is passed to OverviewUtils.GetDistributionIndex
        /// to pick each staff member's bar. The field holds None until a status button is pressed.
        /// </summary>
        private enum EStaffStatusType
        {
            None,
            Happiness,
            Energy,
            Health,
            Hunger,
            Thirst,
            Toilet,
            Hygiene,
            Attractiveness,
            Temperature,
            Prestige,
            Value,
            Training,
            Personal
        }

        /// <summary>
        /// Qualification filter whose integer value is the key into _staffByQualification. Awake
        /// and RefreshData loop from None to All inclusive, so All must stay the last value for
        /// every list to be created and cleared.
        /// </summary>
        private enum EStaffQualificationType
        {
            None,
            Teachers,
            Assistants,
            Janitors,
            Misc,
            All,
        }
        
        // Source animator params
        private static readonly int ParamEntry          = Animator.StringToHash("ParamEntry");
        /// <summary>
        /// Trigger hashes for page transitions, computed once when the class loads. Each page
        /// handler sets one of them on _animator.
        /// </summary>
        private static readonly int ParamToStatus       = Animator.StringToHash("ParamToStatus");
        private static readonly int ParamToSkills        = Animator.StringToHash("ParamToSkills");
        private static readonly int ParamToSummary       = Animator.StringToHash("ParamToSummary");

        /// <summary>
        /// Plays the page transitions. Awake disables it, and the tab handlers set triggers on it.
        /// </summary>
        [SerializeField] private Animator _animator;

        /// <summary>
        /// Page tabs. Selecting one runs the matching OnSelect handler wired in Awake.
        /// </summary>
        [SerializeField] private UIButton _summaryButton;
        [SerializeField] private UIButton _statusButton;
        [SerializeField] private UIButton _skillsButton;
        
        // Summary state
        [SerializeField] private TMP_Text _totalStaff;
        [SerializeField] private TMP_Text _totalTeachers;
        [SerializeField] private TMP_Text _totalAssistants;
        [SerializeField] private TMP_Text _totalJanitors;
        [SerializeField] private TMP_Text _teacherStudentRatio;
        /// <summary>
        /// Summary need bars. RefreshData sets each bar's maximum from the balance limits before it
        /// sets the district value.
        /// </summary>
        [SerializeField] private WidgetBar _staffHappiness;
        [SerializeField] private WidgetBar _staffEnergy;
        [SerializeField] private WidgetBar _staffHealth;
        [SerializeField] private WidgetBar _staffHunger;
        [SerializeField] private WidgetBar _staffThirst;
        [SerializeField] private WidgetBar _staffToilet;
        [SerializeField] [FormerlySerializedAs("_staffHygine")] private WidgetBar _staffHygiene;
        [SerializeField] private WidgetBar _staffAttractiveness;
        [SerializeField] private WidgetBar _staffTemperature;
        [SerializeField] private WidgetBar _staffPrestige;
        [SerializeField] private WidgetBar _staffValue;
        [SerializeField] private WidgetBar _staffTraining;
        [SerializeField] private WidgetBar _staffPersonalGoals;

        [SerializeField] private TMP_Text _distributionFilterText;

        /// <summary>
        /// Duration passed to every OverviewBar.Fill call, so the bars animate to their new
        /// heights.
        /// </summary>
        [SerializeField] private float _distributionBarFillAnimationTimeSeconds;
        /// <summary>
        /// Histogram bars. Each bar's index matches the index returned by
        /// OverviewUtils.GetDistributionIndex and the matching slot in
        /// _statusDistributionBarCounts.
        /// </summary>
        [SerializeField] private List<OverviewBar> _distributionBars;

        /// <summary>
        /// Status type buttons. Awake wires each one to a Select method and also maps them by
        /// status type in _staffStatusTypeToButton.
        /// </summary>
        [SerializeField] private UIButton _happinessStatsButton;
        [SerializeField] private UIButton _energyStatsButton;
        [SerializeField] private UIButton _hungerButton;
        [SerializeField] private UIButton _thirstStatsButton;
        [SerializeField] private UIButton _toiletStatsButton;
        [SerializeField] private UIButton _hygieneStatsButton;
        [SerializeField] private UIButton _healthStatsButton;
        [SerializeField] private UIButton _attractivenessStatsButton;
        [SerializeField] private UIButton _temperatureStatsButton;
        [SerializeField] private UIButton _prestigeStatsButton;
        [SerializeField] private UIButton _valueStatsButton;
        [SerializeField] private UIButton _trainingStatsButton;
        [SerializeField] private UIButton _personalStatsButton;

        /// <summary>
        /// Row prefab for the skills scroll view. GetItemPrefab returns it, which is why
        /// OnItemCreated can cast every created row back to this type.
        /// </summary>
        [SerializeField] private OverviewStaffQualification _staffQualificationPrefab;
        [SerializeField] private ScrollViewContent _scrollViewContent;
        
        /// <summary>
        /// Panel opened when a qualification row is pressed. It also supplies the per-class bar
        /// colours used in SetupDistributionBars.
        /// </summary>
        [SerializeField] private OverviewMenu_QualificationInspector _qualificationInspector;
        /// <summary>
        /// Filter buttons. Each stores a qualification type and triggers a refresh.
        /// </summary>
        [SerializeField] private UIButton _allQualificationsButton;
        [SerializeField] private UIButton _teacherQualificationsButton;
        [SerializeField] private UIButton _assistantQualificationsButton;
        [SerializeField] private UIButton _janitorQualificationsButton;
        [SerializeField] private UIButton _miscQualificationsButton;

        [SerializeField] private List<HubMenuInputPrompt.PromptData> _skillsPromptData;
        /// <summary>
        /// Right-stick prompt filters. One belongs to the skills list and one to the open
        /// inspector; Setup and OnPressQualification show one and hide the other.
        /// </summary>
        [SerializeField] private InputDeviceFilterComponent _skillsRSPromptFilter;
        [SerializeField] private InputDeviceFilterComponent _inspectorRSPromptFilter;
        /// <summary>
        /// Focus targets. Setup points the summary target at the summary tab, and closing the
        /// inspector selects it.
        /// </summary>
        [SerializeField] private UINavigationFocus _initialFocusSummary;
        [SerializeField] private UINavigationFocus _initialFocusStatus;
        /// <summary>
        /// Labels filled with per-issue staff counts by ParseStaffIssues.
        /// </summary>
        [SerializeField] private TMP_Text _resignationWarningsText;
        [SerializeField] private TMP_Text _trainingRequestsText;
        [SerializeField] private TMP_Text _personalGoalsText;
        private EState _currentState;
        private EStaffStatusType _currentSelectedStatus;
        private EStaffQualificationType _currentSelectedQualificationType;
        /// <summary>
        /// Last focus reported through UpdateInput. Setup compares it with IsFocused to decide
        /// whether Activate must reselect it.
        /// </summary>
        private UINavigationFocus _lastKnownFocus;
        
        // Summary stuff
        private int[] _statusDistributionBarCounts;
        private List<float> _statusValues;
        
        // Qualification items
        private Dictionary<int, List<StaffInstance>> _staffByQualification;
        /// <summary>
        /// Rows for the skills scroll view. RefreshData rebuilds them and GetItemData serves them
        /// by index.
        /// </summary>
        private readonly List<OverviewStaffQualification.Data> _qualificationData = new List<OverviewStaffQualification.Data>();
        /// <summary>
        /// Number of qualification entries per definition across all staff. It is cleared at the
        /// start of every refresh.
        /// </summary>
        private readonly Dictionary<QualificationDefinition, int> _qualificationCountsCache = new Dictionary<QualificationDefinition, int>();
        /// <summary>
        /// Every row the scroll view has created, kept so that a press can move the selection
        /// highlight.
        /// </summary>
        private readonly List<OverviewStaffQualification> _qualificationRowItems = new List<OverviewStaffQualification>();
        /// <summary>
        /// Set in Setup when a focus was remembered but the menu is not focused. Activate consumes
        /// it once.
        /// </summary>
        private bool _refocusSelection;
        
        // Skills stuff
        private Dictionary<EStaffStatusType, UIButton> _staffStatusTypeToButton;
        /// <summary>
        /// One-shot request to focus the scroll view's last item. The skills tab,
        /// ToggleScrollViewFocus and the inspector's close handler set it, and the next Setup
        /// consumes it.
        /// </summary>
        private bool _focusStaffScrollView;

        /// <summary>
        /// Wires every button to its handler and builds the lookup tables. One empty staff list is
        /// created per qualification value from None to All, so later lookups by index never miss a
        /// key.
        /// </summary>
        private void Awake()
        {
            _summaryButton.OnButtonSelect(OnSelectSummary);
            _statusButton.OnButtonSelect(OnSelectStatus);
            _skillsButton.OnButtonSelect(OnSelectSkills);

            _happinessStatsButton.OnButtonSelect(SelectHappiness);
            _energyStatsButton.OnButtonSelect(SelectEnergy);
            _hungerButton.OnButtonSelect(SelectHunger);
            _thirstStatsButton.OnButtonSelect(SelectThirst);
            _toiletStatsButton.OnButtonSelect(SelectToilet);
            _hygieneStatsButton.OnButtonSelect(SelectHygiene);
            _healthStatsButton.OnButtonSelect(SelectHealth);
            _attractivenessStatsButton.OnButtonSelect(SelectAttractiveness);
            _temperatureStatsButton.OnButtonSelect(SelectTemperature);
            _prestigeStatsButton.OnButtonSelect(SelectPrestige);
            _valueStatsButton.OnButtonSelect(SelectValue);
            _trainingStatsButton.OnButtonSelect(SelectTraining);
            _personalStatsButton.OnButtonSelect(SelectPersonal);

            _allQualificationsButton.OnButtonSelect(SelectAllQualifications);
            _teacherQualificationsButton.OnButtonSelect(SelectTeacherQualifications);
            _assistantQualificationsButton.OnButtonSelect(SelectAssistantQualifications);
            _janitorQualificationsButton.OnButtonSelect(SelectJanitorQualifications);
            _miscQualificationsButton.OnButtonSelect(SelectMiscrQualifications);

            // Lookup from status type to its button. None has no entry.
            _staffStatusTypeToButton = new Dictionary<EStaffStatusType, UIButton>
            {
                { EStaffStatusType.Happiness, _happinessStatsButton },
                { EStaffStatusType.Energy, _energyStatsButton },
                { EStaffStatusType.Hunger, _hungerButton },
                { EStaffStatusType.Thirst, _thirstStatsButton },
                { EStaffStatusType.Toilet, _toiletStatsButton },
                { EStaffStatusType.Hygiene, _hygieneStatsButton },
                { EStaffStatusType.Health, _healthStatsButton },
                { EStaffStatusType.Attractiveness, _attractivenessStatsButton },
                { EStaffStatusType.Temperature, _temperatureStatsButton },
                { EStaffStatusType.Prestige, _prestigeStatsButton },
                { EStaffStatusType.Value, _valueStatsButton },
                { EStaffStatusType.Training, _trainingStatsButton },
                { EStaffStatusType.Personal, _personalStatsButton },
            };

            _staffByQualification = new Dictionary<int, List<StaffInstance>>();
            // Creates six lists keyed 0 to 5. RefreshData clears and refills them rather than
            // reallocating.
            for (EStaffQualificationType type = EStaffQualificationType.None; type <= EStaffQualificationType.All; ++type)
            {
                _staffByQualification[(int)type] = new List<StaffInstance>();
            }

            // Setup distribution bars
            foreach (OverviewBar distributionBar in _distributionBars)
            {
                // Bars start empty and white until the first distribution is drawn.
                distributionBar.InitialiseFillAmount(0.0f);
                distributionBar.SetColour(Color.white);
            }
            
            _animator.enabled = false;
            // Subscribes to a static event. OnDestroy removes the handler so the event does not
            // keep calling into a destroyed menu.
            UIScreen.onScreenPushed += OnScreenPushed;
            // The inspector starts closed.
            _qualificationInspector.Close();

            // Registers each issue label with its localisation key.
            BELLENOLocalization.Add(_resignationWarningsText, "pc_item_staffStatus_resignationWarning");
            BELLENOLocalization.Add(_trainingRequestsText, "pc_item_staffStatus_trainingRequest");
            BELLENOLocalization.Add(_personalGoalsText, "pc_item_staffStatus_personalGoal");
        }

        private void OnDestroy()
        {
            UIScreen.onScreenPushed -= OnScreenPushed;
        }

        /// <summary>
        /// Runs each time the menu is set up. It restores focus and the right-stick prompts, and it
        /// sizes the distribution count array.
        /// </summary>
        public override void Setup()
        {
            base.Setup();

            // Returning from the level exit summary moves focus to the hub close button and skips
            // the refresh. Otherwise the All filter button is selected and the active page is
            // rebuilt.
            if (_sixty.refs.state.PreviousState == DatumEntry.GameState.ExitLevelSummary)
            {
                OverviewHubMenu hubMenu = GetComponentInParent<OverviewHubMenu>();

                hubMenu.CloseButton.Select();
            }
            else
            {
                _allQualificationsButton.Select();
                RefreshData();
            }

            _initialFocusSummary.SetFocusable(_summaryButton);
            // Consumes the one-shot scroll view focus request left by the skills tab or by closing
            // the inspector.
            if (_focusStaffScrollView)
            {
                _focusStaffScrollView = false;
                _scrollViewContent.SelectLastKnownItem();
            }
            
            // Shows whichever right-stick prompt matches the inspector's current state.
            if (_qualificationInspector.isActiveAndEnabled)
            {
                _skillsRSPromptFilter.Hide();
                _inspectorRSPromptFilter.Show();
            }
            else
            {
                _skillsRSPromptFilter.Show();
                _inspectorRSPromptFilter.Hide();
            }
            
            foreach (HubMenuInputPrompt.PromptData data in _skillsPromptData)
            {
                _sixty.refs.audioManager.inputModeManager.AddPromptData(_skillsPromptData);
            }
            
            // One counter per bar, reallocated at zero on every Setup. The counting code indexes
            // it with GetDistributionIndex, so that index must stay below the number of bars.
            _statusDistributionBarCounts = new int[_distributionBars.Count];
            // If a focus was remembered and the menu has since lost focus, Activate reselects it
            // once.
            _refocusSelection = _lastKnownFocus && !IsFocused;
        }

        /// <summary>
        /// Reselects the remembered focus when Setup asked for it, then clears the flag so it
        /// happens only once.
        /// </summary>
        public override void Activate()
        {
            base.Activate();
            if (_refocusSelection)
            {
                _refocusSelection = false;
                _lastKnownFocus.Select();
            }
        }

        public override void Deactivate()
        {
            base.Deactivate();
        }

        /// <summary>
        /// Records the focus each time input is routed here, so Setup can tell whether it needs
        /// restoring.
        /// </summary>
        public override void UpdateInput(ref UINavigationFocus currentFocus)
        {
            _lastKnownFocus = currentFocus;
        }

        /// <summary>
        /// Focuses the scroll view's last item now and leaves the flag set, so the next Setup does
        /// the same.
        /// </summary>
        private void ToggleScrollViewFocus()
        {
            _focusStaffScrollView = true;
            _scrollViewContent.SelectLastKnownItem();
        }

        /// <summary>
        /// Each page handler stores the page, fires its transition trigger and rebuilds that page's
        /// data.
        /// </summary>
        private void OnSelectSummary()
        {
            _currentState = EState.Summary;
            _animator.SetTrigger(ParamToSummary);
            RefreshData();
        }

        /// <summary>
        /// Counts distinct staff per issue kind from the live notifications. Hash sets remove
        /// duplicate ids, so staff 7 named in two resignation notifications counts once. Other
        /// notification types are ignored.
        /// </summary>
        private void ParseStaffIssues()
        {
            HashSet<int> resignationWarnings = new HashSet<int>();
            HashSet<int> trainingRequests = new HashSet<int>();
            HashSet<int> personalGoals = new HashSet<int>();
            foreach (var notification in _sixty.hq.notificationManager.NotificationInstances)
            {
                switch (notification.Definition.NotificationType)
                {
                    case ENotificationType.StaffResignationRisk:
                        foreach (var staffId in notification.relatedStaffIds)
                        {
                            resignationWarnings.Add(staffId);
                        }
                        break;

                    case ENotificationType.StaffTrainingRequest:
                        foreach (var staffId in notification.relatedStaffIds)
                        {
                            trainingRequests.Add(staffId);
                        }
                        break;
                    
                    case ENotificationType.StaffGoal:
                        foreach (var staffId in notification.relatedStaffIds)
                        {
                            personalGoals.Add(staffId);
                        }
                        break;
                }
            }
            _resignationWarningsText.text = resignationWarnings.Count.ToString();
            _trainingRequestsText.text = trainingRequests.Count.ToString();
            _personalGoalsText.text = personalGoals.Count.ToString();
        }
        
        private void OnSelectStatus()
        {
            _currentState = EState.Status;
            _animator.SetTrigger(ParamToStatus);
            RefreshData();
        }

        /// <summary>
        /// The skills tab also asks the next Setup to focus the scroll view.
        /// </summary>
        private void OnSelectSkills()
        {
            _currentState = EState.Skills;
            _animator.SetTrigger(ParamToSkills);
            _focusStaffScrollView = true;
            RefreshData();
        }

        /// <summary>
        /// Stores the status that GetDistributionIndex uses and then redraws. The one-line Select
        /// wrappers below give each button a handler with no parameters.
        /// </summary>
        private void OnSelectStatusType(EStaffStatusType status)
        {
            _currentSelectedStatus = status;
            RefreshData();
        }

        private void SelectHappiness() => OnSelectStatusType(EStaffStatusType.Happiness);
        private void SelectEnergy() => OnSelectStatusType(EStaffStatusType.Energy);
        private void SelectHunger() =>  OnSelectStatusType(EStaffStatusType.Hunger);
        private void SelectThirst() => OnSelectStatusType(EStaffStatusType.Thirst);
        private void SelectToilet() => OnSelectStatusType(EStaffStatusType.Toilet);
        private void SelectHygiene() => OnSelectStatusType(EStaffStatusType.Hygiene);
        private void SelectHealth() => OnSelectStatusType(EStaffStatusType.Health);
        private void SelectAttractiveness() => OnSelectStatusType(EStaffStatusType.Attractiveness);
        private void SelectTemperature() => OnSelectStatusType(EStaffStatusType.Temperature);
        private void SelectPrestige() => OnSelectStatusType(EStaffStatusType.Prestige);
        private void SelectValue() => OnSelectStatusType(EStaffStatusType.Value);
        private void SelectTraining() => OnSelectStatusType(EStaffStatusType.Training);
        private void SelectPersonal() => OnSelectStatusType(EStaffStatusType.Personal);

        /// <summary>
        /// Stores the filter that RefreshData and SetupDistributionBars read, then redraws.
        /// </summary>
        private void OnSelectQualificationType(EStaffQualificationType qualification)
        {
            _currentSelectedQualificationType = qualification;
            RefreshData();
        }

        private void SelectAllQualifications() => OnSelectQualificationType(EStaffQualificationType.All);
        private void SelectTeacherQualifications() => OnSelectQualificationType(EStaffQualificationType.Teachers);
        private void SelectAssistantQualifications() => OnSelectQualificationType(EStaffQualificationType.Assistants);
        private void SelectJanitorQualifications() => OnSelectQualificationType(EStaffQualificationType.Janitors);
        private void SelectMiscrQualifications() => OnSelectQualificationType(EStaffQualificationType.Misc);

        /// <summary>
        /// Zeroes every bar counter. It relies on Setup having allocated the array.
        /// </summary>
        private void ClearDistributionCounts()
        {
            for (int i = 0; i < _statusDistributionBarCounts.Length; ++i)
            {
                _statusDistributionBarCounts[i] = 0;
            }
        }

        /// <summary>
        /// Recounts staff into bars for the current status and qualification filter, colours the
        /// bars, fills each one to its share of the total and sets the filter label. The counts are
        /// zeroed first and then rebuilt from the qualification lists that RefreshData filled.
        /// </summary>
        private void SetupDistributionBars()
        {
            ClearDistributionCounts();
            string filterText = "";
            
            switch (_currentSelectedQualificationType)
            {
                // With no filter, every bar drops to zero and the label is hidden. The colours dim
                // by a factor of 0.8 per bar.
                case EStaffQualificationType.None:
                {
                    Color originalColour = Color.white;
                    foreach (OverviewBar distributionBar in _distributionBars)
                    {
                        distributionBar.SetColour(originalColour);
                        // Unity multiplies all four channels, alpha included, so the bars run
                        // white, then 0.8, then 0.64 for the third.
                        originalColour *= 0.8f;
                        distributionBar.Fill(0.0f, _distributionBarFillAnimationTimeSeconds);
                    }

                    _distributionFilterText.gameObject.SetActive(false);

                    break;
                }

                default:
                {
                    bool setFillColour = false;
                    Color fillColour = Color.white;

                    switch (_currentSelectedQualificationType)
                    {
                        // Counts each staff member who appears in at least one qualification list.
                        // Finding the member in a list sets skip, and members whose skip is still
                        // false are passed over. On the Status page the All list holds every staff
                        // member, so all of them are counted.
                        case EStaffQualificationType.All:
                        {
                            foreach (StaffInstance staff in _sixty.hq.allStaff.AllStaffInstances)
                            {
                                bool skip = false;
                                if (_staffByQualification != null)
                                {
                                    // Keys run from 0 to Count - 1, which matches the six lists
                                    // created in Awake.
                                    for (int i = 0; i < _staffByQualification.Count; ++i)
                                    {
                                        if (_staffByQualification[i].Contains(staff))
                                        {
                                            skip = true;
                                            break;
                                        }
                                    }
                                }

                                if (skip == false)
                                    continue;
                                
                                EStaffStatusType currentStatusType = _currentSelectedStatus;
                                
                                int distIndex = OverviewUtils.GetDistributionIndex(staff, currentStatusType);
                                ++_statusDistributionBarCounts[distIndex];
                            }
                            filterText = _sixty.loca.GetUiString("qualification_all");
                            break;
                        }

                        default:
                            // A list can hold a staff member once per matching qualification, so
                            // the HashSet makes each person count once. For example, a teacher
                            // with two teacher qualifications adds one to its bar, not two.
                            foreach (StaffInstance staff in new HashSet<StaffInstance>(_staffByQualification[(int)_currentSelectedQualificationType]))
                            {
                                EStaffStatusType currentStatusType = _currentSelectedStatus;
                                
                                int distIndex = OverviewUtils.GetDistributionIndex(staff, currentStatusType);
                                ++_statusDistributionBarCounts[distIndex];
                            }
                            // Each named class uses the inspector's title colour for all bars,
                            // plus its own localised label.
                            switch (_currentSelectedQualificationType)
                            {
                                case EStaffQualificationType.Teachers:
                                    fillColour = _qualificationInspector.QualificationTitleTeachersColor;
                                    filterText = _sixty.loca.GetUiString("distribution_filterText_teachers");
                                    break;
                                case EStaffQualificationType.Assistants:
                                    fillColour = _qualificationInspector.QualificationTitleAssistantsColor;
                                    filterText = _sixty.loca.GetUiString("distribution_filterText_assistants");
                                    break;
                                case EStaffQualificationType.Janitors:
                                    fillColour = _qualificationInspector.QualificationTitleJanitorsColor;
                                    filterText = _sixty.loca.GetUiString("distribution_filterText_janitors");
                                    break;
                                case EStaffQualificationType.Misc:
                                    fillColour = _qualificationInspector.QualificationTitleMiscColor;
                                    filterText = _sixty.loca.GetUiString("distribution_filterText_misc");
                                    break;
                                default:
                                    setFillColour = true;
                                    break;
                            }
                            break;
                    }

                    // When setFillColour is set, each bar takes the colour for its own index.
                    // Otherwise all bars share fillColour, which stays white for All.
                    for (int distIndex = 0; distIndex < _distributionBars.Count; ++distIndex)
                    {
                        OverviewBar distributionBar = _distributionBars[distIndex];
                        if (setFillColour)
                        {
                            fillColour = OverviewUtils.GetDistributionColour(distIndex);
                        }
                        distributionBar.SetColour(fillColour);
                    }
                    
                    // Total across all bars, used as the denominator. When it is zero, every bar
                    // fills to zero instead of dividing by zero.
                    int totalCount = 0;
                    foreach (int count in _statusDistributionBarCounts)
                    {
                        totalCount += count;
                    }

                    for (var index = 0; index < _distributionBars.Count; index++)
                    {
                        var distributionBar = _distributionBars[index];
                        int barCount = _statusDistributionBarCounts[index];
                        // The fill value is the bar's share of the total count over all bars. For
                        // example, 3 staff in one bar out of 12 gives 0.25.
                        distributionBar.Fill(totalCount > 0 ? (float)barCount / totalCount : 0.0f, _distributionBarFillAnimationTimeSeconds);
                    }

                    // The label is shown for every filter except None.
                    _distributionFilterText.gameObject.SetActive(true);
                    break;
                }
            }
            
            // None leaves the label text empty.
            _distributionFilterText.text = filterText;
        }

        private void OnItemsRefreshed()
        {
        }

        /// <summary>
        /// Rebuilds the data for the active page from the live game state. The qualification lists
        /// and counts are cleared first, so nothing from a previous refresh or filter carries over.
        /// </summary>
        private void RefreshData()
        {
            int totalTeachers = 0;
            int totalAssistants = 0;
            int totalJanitors = 0;
            int totalStaff = 0;
            
            // The loop runs through All, so every bucket from None to All is emptied here.
            for (EStaffQualificationType index = EStaffQualificationType.None; index <= EStaffQualificationType.All; ++index)
            {
                _staffByQualification[(int)index].Clear();
            }

            _qualificationCountsCache.Clear();

            switch (_currentState)
            {
                // Summary page
                case EState.Summary:
                {
                    // Summary totals and the ratio come from district-filtered staff queries. Each
                    // need bar pairs a balance maximum with a district metric.
                    _totalTeachers.text = _sixty.hq.staff.NumTeachersFilteredByDistrict().ToString();
                    _totalAssistants.text = _sixty.hq.staff.NumAssistantsFilteredByDistrict().ToString();
                    _totalJanitors.text = _sixty.hq.staff.NumJanitorsFilteredByDistrict().ToString();
                    _totalStaff.text = _sixty.hq.staff.NumAllStaffFilteredByDistrict().ToString();
                    _teacherStudentRatio.text = _sixty.hq.staff.TeacherPupilRatioFilteredByDistrict().ToString();

                    _staffHappiness.SetMaxValue(_sixty.balance.staffTensions.happinessMax);
                    _staffHappiness.SetValue(_sixty.hq.staffMetrics.DistrictOverallStaffHappiness);
                    
                    _staffEnergy.SetMaxValue(_sixty.balance.staffTensions.energyMax);
                    _staffEnergy.SetValue(_sixty.hq.staffMetrics.DistrictOverallStaffEnergy);
                    
                    _staffHealth.SetMaxValue(_sixty.balance.staffTensions.healthMax);
                    _staffHealth.SetValue(_sixty.hq.staffMetrics.DistrictOverallStaffHealth);
                    
                    // The hunger and thirst bars take their maxima from the satiety and hydration
                    // limits.
                    _staffHunger.SetMaxValue(_sixty.balance.staffTensions.satietyMax);
                    _staffHunger.SetValue(_sixty.hq.staffMetrics.DistrictOverallStaffHunger);
                    
                    _staffThirst.SetMaxValue(_sixty.balance.staffTensions.hydrationMax);
                    _staffThirst.SetValue(_sixty.hq.staffMetrics.DistrictOverallStaffThirst);
                    
                    _staffToilet.SetMaxValue(_sixty.balance.staffTensions.toiletMax);
                    _staffToilet.SetValue(_sixty.hq.staffMetrics.DistrictOverallStaffToilet);
                    
                    _staffHygiene.SetMaxValue(_sixty.balance.staffTensions.hygieneMax);
                    _staffHygiene.SetValue(_sixty.hq.staffMetrics.DistrictOverallStaffHygiene);
                    
                    _staffAttractiveness.SetMaxValue(_sixty.balance.staffTensions.attractivenessMax);
                    _staffAttractiveness.SetValue(_sixty.hq.staffMetrics.DistrictOverallStaffAttractiveness);
                    
                    _staffTemperature.SetMaxValue(_sixty.balance.staffTensions.temperatureMax);
                    _staffTemperature.SetValue(_sixty.hq.staffMetrics.DistrictOverallStaffTemperature);
                    
                    _staffPrestige.SetMaxValue(_sixty.balance.staffTensions.prestigeMax);
                    _staffPrestige.SetValue(_sixty.hq.staffMetrics.DistrictOverallStaffPrestige);
                    
                    _staffValue.SetMaxValue(_sixty.balance.staffTensions.valueMax);
                    _staffValue.SetValue(_sixty.hq.staffMetrics.DistrictOverallStaffValue);
                    
                    _staffTraining.SetMaxValue(_sixty.balance.staffTensions.trainingMax);
                    _staffTraining.SetValue(_sixty.hq.staffMetrics.DistrictOverallStaffTraining);
                    
                    _staffPersonalGoals.SetMaxValue(_sixty.balance.staffTensions.personalGoalMax);
                    _staffPersonalGoals.SetValue(_sixty.hq.staffMetrics.DistrictOverallStaffPersonalGoalValue);
                    
                    // Issue counts are refreshed only while the summary page is shown.
                    ParseStaffIssues();
                    break;
                }

                // Status page
                case EState.Status:
                {
                    if (_statusValues == null)
                    {
                        _statusValues = new List<float>();
                    }

                    _statusValues.Clear();
                    
                    // Puts every staff member into the All list, which SetupDistributionBars then
                    // recounts for the chosen filter.
                    foreach (StaffInstance staff in _sixty.hq.allStaff.AllStaffInstances)
                    {
                        _staffByQualification[(int)EStaffQualificationType.All].Add(staff);
                        EStaffStatusType currentStatusType = _currentSelectedStatus;
                        
                        int distIndex = OverviewUtils.GetDistributionIndex(staff, currentStatusType);
                        ++_statusDistributionBarCounts[distIndex];
                    }
                    
                    SetupDistributionBars();
                    break;
                }

                // Skills
                case EState.Skills:
                {
                    // With no qualification filter, the prefab's OnPressed event is invoked and no
                    // rows or bars are built.
                    if (_currentSelectedQualificationType == EStaffQualificationType.None)
                    {
                        _staffQualificationPrefab.OnPressed.Invoke();
                        break;
                    }
                    
                    // Each staff member goes into All once, and into a class list once per
                    // qualification of that class.
                    foreach (StaffInstance staff in _sixty.hq.allStaff.AllStaffInstances)
                    {
                        _staffByQualification[(int)EStaffQualificationType.All].Add(staff);
                        // Fill each dictionary
                        foreach (QualificationDefinition qualification in staff.qualifications)
                        {
                            switch (qualification.skillClass)
                            {
                                case QualificationSkillClass.Teacher:
                                    // The totals grow per qualification entry, not per person. A
                                    // staff member with one teacher and one janitor qualification
                                    // adds two to totalStaff.
                                    ++totalTeachers;
                                    ++totalStaff;
                                    _staffByQualification[(int)EStaffQualificationType.Teachers].Add(staff);
                                    break;
                                case QualificationSkillClass.Assistant:
                                    ++totalAssistants;
                                    ++totalStaff;
                                    _staffByQualification[(int)EStaffQualificationType.Assistants].Add(staff);
                                    break;
                                case QualificationSkillClass.Janitor:
                                    ++totalJanitors;
                                    ++totalStaff;
                                    _staffByQualification[(int)EStaffQualificationType.Janitors].Add(staff);
                                    break;
                                case QualificationSkillClass.Misc:
                                    ++totalStaff;
                                    _staffByQualification[(int)EStaffQualificationType.Misc].Add(staff);
                                    break;
                            }

                            // Counts how many entries of each definition exist across all staff.
                            // Two staff holding the same qualification give that definition a
                            // count of 2.
                            if (_qualificationCountsCache.TryGetValue(qualification, out int qualificationCount))
                            {
                                qualificationCount += 1;
                            }
                            else
                            {
                                qualificationCount = 1;
                            }

                            _qualificationCountsCache[qualification] = qualificationCount;
                        }
                    }

                    _qualificationData.Clear();

                    // Keeps only definitions whose skill class matches the filter. All keeps every
                    // one.
                    foreach (var kvpCache in _qualificationCountsCache)
                    {
                        bool showItem = false;
                        switch (_currentSelectedQualificationType)
                        {
                            case EStaffQualificationType.All:
                                showItem = true;
                                break;
                            
                            case EStaffQualificationType.Teachers:
                            {
                                if (kvpCache.Key.skillClass == QualificationSkillClass.Teacher)
                                {
                                    showItem = true;
                                }

                                break;
                            }
                            case EStaffQualificationType.Assistants:
                            {
                                if (kvpCache.Key.skillClass == QualificationSkillClass.Assistant)
                                {
                                    showItem = true;
                                }

                                break;
                            }
                            case EStaffQualificationType.Janitors:
                            {
                                if (kvpCache.Key.skillClass == QualificationSkillClass.Janitor)
                                {
                                    showItem = true;
                                }

                                break;
                            }
                            case EStaffQualificationType.Misc:
                            {
                                if (kvpCache.Key.skillClass == QualificationSkillClass.Misc)
                                {
                                    showItem = true;
                                }

                                break;
                            }
                        }

                        if (showItem)
                        {
                            // Each row receives the definition, its count, the totalStaff sum and
                            // OnPressQualification as its press callback.
                            _qualificationData.Add(new OverviewStaffQualification.Data(kvpCache.Key, kvpCache.Value, totalStaff, OnPressQualification));
                        }
                    }
                    
                    // Sorts by staff count, largest first. Counts 2, 5 and 3 are shown as 5, 3, 2,
                    // and a single row needs no sort.
                    if (_qualificationData.Count > 1)
                    {
                        //Sort data.
                        _qualificationData.Sort((a, b) => b.QualificationStaffCount.CompareTo(a.QualificationStaffCount));
                    }
                    
                    _sixty.audio.OnAnimatorPlay(_scrollViewContent.Jump);
                    // Points the scroll view at this menu, so it reads rows through
                    // GetItemDataCount, GetItemData and GetItemPrefab.
                    _scrollViewContent.OverrideDataProvider(this);
                    // Removing before adding keeps a single subscription from this code however
                    // often the page is refreshed.
                    _scrollViewContent.OnItemsRefreshed -= OnItemsRefreshed;
                    _scrollViewContent.OnItemsRefreshed += OnItemsRefreshed;

                    // The bars are redrawn after the lists are filled, because they count from
                    // those lists.
                    SetupDistributionBars();
                    break;
                }
            }
        }

        /// <summary>
        /// Data-provider members read by the scroll view. The row count and contents come from
        /// _qualificationData as last built by RefreshData.
        /// </summary>
        public int GetItemDataCount() => _qualificationData.Count;
        public ScrollViewItem GetItemPrefab() => _staffQualificationPrefab;

        public ScrollViewItem.IData GetItemData(int index) => _qualificationData[index];

        /// <summary>
        /// Keeps every row the scroll view creates. The cast holds because GetItemPrefab returns an
        /// OverviewStaffQualification.
        /// </summary>
        public void OnItemCreated(ScrollViewItem scrollViewItem)
        {
            _qualificationRowItems.Add((OverviewStaffQualification)scrollViewItem);
        }

        /// <summary>
        /// Handles a row press. It highlights only the pressed row, gives the inspector the staff
        /// list for the current filter, opens the inspector on the pressed definition and swaps to
        /// the inspector's right-stick prompt.
        /// </summary>
        private void OnPressQualification(OverviewStaffQualification thisRowItem, QualificationDefinition qualificationDefinition)
        {
            foreach (OverviewStaffQualification rowItem in _qualificationRowItems)
            {
                rowItem.SetSelected(rowItem == thisRowItem);
            }
            
            _qualificationInspector.StaffMembers = _staffByQualification[(int)_currentSelectedQualificationType];
            
            _qualificationInspector.Open(qualificationDefinition);
            // When the inspector closes, the next Setup is asked to focus the scroll view, and the
            // summary focus target is selected right away.
            _qualificationInspector.OnClose += _ =>
            {
                _focusStaffScrollView = true;
                _initialFocusSummary.Select();
            };
            
            foreach (OverviewStaffQualification qualification in _qualificationRowItems)
            {
                qualification.IgnoreList = true;
            }

            // Swaps to the inspector's right-stick prompt, matching the choice Setup makes while
            // the inspector is open.
            _skillsRSPromptFilter.Hide();
            _inspectorRSPromptFilter.Show();
        }
    }
}
