/*
 * A menu that lists one category of staff (teachers, assistants or janitors) in a pooled scroll
 * view, with a row of job-type header icons above the list. Setup splits every StaffJobType into
 * three lists. OpenMenu subscribes to game, staff, cursor, gamepad and search events and forces
 * the teachers tab. SelectTab binds the headers, resets the sort and calls RefreshListData, which
 * refills _data; the scroll view reads _data back through the IScrollViewContentDataProvider
 * methods. Staff events trim _data and rebuild header counts, and UpdateInput with
 * HandleInputPrompts picks an input prompt from the focused element and the remembered prompt
 * state.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using I2.Loc;
using JALTETOR.BuildEvents.CursorMode;
using JALTETOR.CharacterEvents.Staff;
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;
using BELLENO.Game;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using static BELLENO.Core.PlatformUtils;

namespace JALTETOR;

public partial class StaffJobAssignmentUI : AnimatedMenuBase, IScrollViewContentDataProvider, IElementWithShortcut
{
    /// <summary>
    /// Serialized bundle for one tab: its enum value, the UI tab compared against focus in
    /// UpdateInput, and the count label that SelectTab rewrites.
    /// </summary>
    [Serializable]
    private struct TabWithData
    {
        public Tab TabType;
        public UITab TabElement;
        public TMP_Text CountLabel;
    }

    /// <summary>
    /// Values start at 1, so an unset _currentTab (0) matches no tab: TabToStaffType maps it to
    /// EStaffType.Max and the switch in SelectTab returns for it.
    /// </summary>
    private enum Tab
    {
        Teachers = 1,
        Assistants,
        Janitors
    }

    /// <summary>
    /// Remembers which prompt HandleInputPrompts last showed, so ShowPrompt is called only when the
    /// state changes; NonActionable means the prompt is hidden.
    /// </summary>
    private enum EInputPromptState
    {
        None,
        StaffIdent,
        AddNewQualification,
        UpdateQualification,
        ToggleJobAssignment,
        NonActionable
    }

    [SerializeField]
    private TabWithData _tabTeachers;

    [SerializeField]
    private TabWithData _tabAssistants;

    [SerializeField]
    private TabWithData _tabJanitors;

    [SerializeField]
    private TMP_Text _tabTitle;

    [SerializeField]
    private InputDeviceFilterComponent _backButtonPromptParent;

    /// <summary>
    /// One icon per job type of the current tab; SelectTab throws if the tab's job type count
    /// differs from this array's length.
    /// </summary>
    [SerializeField]
    private StaffJobAssignmentUI_HeaderJobIcon[] _jobHeaders;

    [SerializeField]
    private ListSearchBarUI _listSearchBarUI;

    [SerializeField]
    private HubMenuListSortFilterUI _sortFilterUI;

    [SerializeField]
    private ScrollViewContent _scrollViewContent;

    [SerializeField]
    private ScrollViewItem _rowItemPrefab;

    /// <summary>
    /// Pool size handed to ScrollViewContent.Init in Awake.
    /// </summary>
    [SerializeField]
    private int _poolSize;

    [SerializeField]
    private InputDeviceFilterComponent[] _prompts;

    [SerializeField]
    protected HubMenuInputPrompt _inputPrompt;

    [SerializeField]
    protected HubMenuInputPrompt.PromptData _selectStaffPrompt;

    [SerializeField]
    protected HubMenuInputPrompt.PromptData _addNewQualificationPrompt;

    [SerializeField]
    protected HubMenuInputPrompt.PromptData _improveQualificationPrompt;

    [SerializeField]
    protected HubMenuInputPrompt.PromptData _pickupStaffPrompt;

    [SerializeField]
    protected HubMenuInputPrompt.PromptData _toggleJobAssignmentPrompt;

    /// <summary>
    /// Set only by RegisterEvents when a HUDManager exists and cleared by UnregisterEvents; while
    /// null, ShortcutPressed does nothing.
    /// </summary>
    private HUDManager _hudManager;

    private Tab _currentTab;

    private HubMenuListSortFilter _sortFilter;

    private HubMenuListSortFilterUI _activeFilterUI;

    /// <summary>
    /// Row source the scroll view reads; its indices line up with _scrollViewContent.Items, which
    /// is why staff removals delete the same index from both.
    /// </summary>
    private readonly List<StaffListCommon.RowData> _data = new List<StaffListCommon.RowData>();

    /// <summary>
    /// True while the focused HUD element is a HUD_Hire; it makes close requests ignored and
    /// switches ShortcutPressed to its tag-based branch.
    /// </summary>
    private bool _hudActive;

    /// <summary>
    /// Index last passed to SelectRow; RefreshListData tries to restore it and falls back to row 0.
    /// </summary>
    private int _selectedRowIndex;

    private EInputPromptState _inputPromptState;

    /// <summary>
    /// One flag per header recording whether its job had any assignment at the last check; OpenMenu
    /// recreates it all false, so the first check refreshes every header whose job has assignments.
    /// </summary>
    private bool[] _jobHeaderHasAnyAssignedCache;

    /// <summary>
    /// Filled by Setup, which replaces these lists rather than clearing them.
    /// </summary>
    private List<StaffJobType> _teacherJobTypes = new List<StaffJobType>();

    private List<StaffJobType> _assistantJobTypes = new List<StaffJobType>();

    private List<StaffJobType> _janitorJobTypes = new List<StaffJobType>();

    /// <summary>
    /// Static buffer shared by all instances and reused by each ShortcutPressed call.
    /// </summary>
    private static List<ChallengeInstance_StaffOnTour> _cacheStaffOnTour = new List<ChallengeInstance_StaffOnTour>();

    protected override bool CloseOnBackPressed => false;

    /// <summary>
    /// Creates the sort filter and hands it to the filter UI, hooks the filter-close and
    /// header-click handlers, and prepares the search bar and the scroll view pool with this menu
    /// as the data provider. The sort here only reorders whatever the job lists hold at this point;
    /// Setup sorts again after filling them.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        _sortFilter = new HubMenuListSortFilter();
        _sortFilterUI.Initialise(_sortFilter);
        _sortFilterUI.OnCloseEvent = (Action)Delegate.Combine(_sortFilterUI.OnCloseEvent, new Action(OnCloseFilters));
        for (int i = 0; i < _jobHeaders.Length; i++)
        {
            _jobHeaders[i].OnClick += OnHeaderClicked;
        }
        NullActiveFilter();
        _listSearchBarUI.Setup();
        _scrollViewContent.Init(this, _rowItemPrefab, _poolSize);
        SortJobTypesByTranslatedName();
    }

    /// <summary>
    /// Ordinal comparison orders names by character code, case-sensitive and culture-independent,
    /// so "Zoo" sorts before "apple".
    /// </summary>
    private void SortJobTypesByTranslatedName()
    {
        _teacherJobTypes.Sort((StaffJobType a, StaffJobType b) => string.CompareOrdinal(a.Name, b.Name));
        _assistantJobTypes.Sort((StaffJobType a, StaffJobType b) => string.CompareOrdinal(a.Name, b.Name));
        _janitorJobTypes.Sort((StaffJobType a, StaffJobType b) => string.CompareOrdinal(a.Name, b.Name));
    }

    /// <summary>
    /// Removing a handler that is not subscribed has no effect in C#, so unregistering here after
    /// CloseMenu changes nothing further.
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();
        UnregisterEvents();
        for (int i = 0; i < _jobHeaders.Length; i++)
        {
            _jobHeaders[i].OnClick -= OnHeaderClicked;
        }
        _jobHeaders = null;
        _sortFilter = null;
    }

    /// <summary>
    /// IsTutorJob is tested before IsCleaningJob, so a job flagged both counts as a teacher job,
    /// and a job flagged neither counts as an assistant job. This must run before OpenMenu, because
    /// SelectTab needs each list's count to equal the number of headers.
    /// </summary>
    public void Setup()
    {
        _teacherJobTypes = new List<StaffJobType>();
        _assistantJobTypes = new List<StaffJobType>();
        _janitorJobTypes = new List<StaffJobType>();
        List<StaffJobType> allJobTypes = new List<StaffJobType>(StaffJobType.All.Data);
        for (int i = 0; i < allJobTypes.Count; i++)
        {
            StaffJobType staffJobType = allJobTypes[i];
            if (staffJobType.IsTutorJob)
            {
                _teacherJobTypes.Add(staffJobType);
            }
            else if (staffJobType.IsCleaningJob)
            {
                _janitorJobTypes.Add(staffJobType);
            }
            else
            {
                _assistantJobTypes.Add(staffJobType);
            }
        }
        SortJobTypesByTranslatedName();
    }

    /// <summary>
    /// The assignment cache is created before SelectTab because SelectTab reaches
    /// RefreshJobHeaderWarnings through RefreshListData. force: true rebuilds the teachers tab even
    /// when it was already current. Clearing the filter afterwards drops any name sort SelectTab
    /// restored, while the rows already built keep their order.
    /// </summary>
    public override void OpenMenu()
    {
        base.OpenMenu();
        _jobHeaderHasAnyAssignedCache = new bool[_jobHeaders.Length];
        RegisterEvents();
        SelectTab(Tab.Teachers, force: true);
        _sortFilter.Clear();
    }

    /// <summary>
    /// Forwards the per-frame update to the scroll view.
    /// </summary>
    public void OnUpdate()
    {
        _scrollViewContent.UpdateActive();
    }

    /// <summary>
    /// After the filter panel closes, the rows are rebuilt with the new sort settings and the
    /// prompts are refreshed.
    /// </summary>
    private void OnCloseFilters()
    {
        NullActiveFilter();
        RefreshListData();
        UpdateInput();
    }

    private void NullActiveFilter()
    {
        _activeFilterUI = null;
    }

    public override void CloseMenu(IHUDElement requestFrom = null)
    {
        NullActiveFilter();
        UnregisterEvents();
        base.CloseMenu(requestFrom);
    }

    /// <summary>
    /// The HUD focus handler is attached only if a HUDManager exists, and the manager is cached so
    /// UnregisterEvents can detach from the same instance.
    /// </summary>
    private void RegisterEvents()
    {
        GameController.OnChangeGameState += OnGameStateChanged;
        if (HUDManager.Exists)
        {
            _hudManager = HUDManager.Instance;
            _hudManager.OnHudFocusChanged += OnHudFocusChanged;
        }
        StaffController.EventStaffArrived += OnStaffArrived;
        StaffController.EventFireStaff += OnStaffFired;
        StaffController.EventStaffDestroyed += OnStaffDestroyed;
        StaffController.EventTrainingComplete += OnTrainingComplete;
        BuildCursor.OnCursorModeChanged += OnCursorModeChanged;
        GameControllerInput.OnGamePadChanged += OnControllerTypeChanged;
        _listSearchBarUI.OnQueryChanged = (Action<string>)Delegate.Combine(_listSearchBarUI.OnQueryChanged, new Action<string>(OnSearchValueChanged));
        StaffController.EventJobExclusionChanged += OnJobExclusionChanged;
    }

    private void UnregisterEvents()
    {
        GameController.OnChangeGameState -= OnGameStateChanged;
        if (_hudManager != null)
        {
            _hudManager.OnHudFocusChanged -= OnHudFocusChanged;
            _hudManager = null;
        }
        StaffController.EventStaffArrived -= OnStaffArrived;
        StaffController.EventFireStaff -= OnStaffFired;
        StaffController.EventStaffDestroyed -= OnStaffDestroyed;
        StaffController.EventTrainingComplete -= OnTrainingComplete;
        BuildCursor.OnCursorModeChanged -= OnCursorModeChanged;
        GameControllerInput.OnGamePadChanged -= OnControllerTypeChanged;
        // Delegate.Remove matches on target and method, so this new delegate removes the one
        // combined in RegisterEvents.
        _listSearchBarUI.OnQueryChanged = (Action<string>)Delegate.Remove(_listSearchBarUI.OnQueryChanged, new Action<string>(OnSearchValueChanged));
        StaffController.EventJobExclusionChanged -= OnJobExclusionChanged;
    }

    private void SelectTeachers()
    {
        SelectTab(Tab.Teachers);
    }

    private void SelectAssistants()
    {
        SelectTab(Tab.Assistants);
    }

    private void SelectJanitors()
    {
        SelectTab(Tab.Janitors);
    }

    /// <summary>
    /// Row 0 is focused before the early-return check, so reselecting the current tab still moves
    /// focus to the top. Nothing else changes if the tab is already current (without force) or no
    /// StaffManager exists. Otherwise the tab title, all three count labels, the header job types,
    /// the sort filter, the header counts and the rows are rebuilt in that order.
    /// </summary>
    private void SelectTab(Tab tab, bool force = false)
    {
        if (_scrollViewContent.Items.Count > 0)
        {
            SelectRow(0);
        }
        List<StaffJobType> jobTypes;
        if ((!force && tab == _currentTab) || !StaffManager.Exists)
        {
            return;
        }
        _currentTab = tab;
        switch (_currentTab)
        {
            case Tab.Teachers:
                jobTypes = _teacherJobTypes;
                _tabTitle.SetText(ScriptLocalization.JobAssignment_TabTeachers);
                break;
            case Tab.Assistants:
                jobTypes = _assistantJobTypes;
                _tabTitle.SetText(ScriptLocalization.JobAssignment_TabAssistants);
                break;
            case Tab.Janitors:
                jobTypes = _janitorJobTypes;
                _tabTitle.SetText(ScriptLocalization.JobAssignment_TabJanitors);
                break;
            default:
                return;
        }
        _tabTeachers.CountLabel.SetText($"{StaffManager.Instance.AllTeachingStaff.Count}");
        _tabAssistants.CountLabel.SetText($"{StaffManager.Instance.AllGeneralStaff.Count}");
        _tabJanitors.CountLabel.SetText($"{StaffManager.Instance.AllCleaningStaff.Count}");
        // For example, five header icons with four job types for the tab throws here, before any
        // header is touched.
        if (jobTypes.Count != _jobHeaders.Length)
        {
            throw new InvalidOperationException();
        }
        for (int i = 0; i < _jobHeaders.Length; i++)
        {
            _jobHeaders[i].JobType = jobTypes[i];
            _jobHeaders[i].HideTooltip();
        }
        // anyAscendingSort is true if any of level, name or salary is currently sorted ascending;
        // the filter is then cleared and only an ascending name sort is restored, so every other
        // sort setting is dropped on a tab switch.
        bool anyAscendingSort = (_sortFilter.HasSortType(HubMenuListSortFilter.SortSetting.Type.Level) && _sortFilter.IsAsc(HubMenuListSortFilter.SortSetting.Type.Level)) || (_sortFilter.HasSortType(HubMenuListSortFilter.SortSetting.Type.Name) && _sortFilter.IsAsc(HubMenuListSortFilter.SortSetting.Type.Name)) || (_sortFilter.HasSortType(HubMenuListSortFilter.SortSetting.Type.Salary) && _sortFilter.IsAsc(HubMenuListSortFilter.SortSetting.Type.Salary));
        _sortFilter.Clear();
        if (anyAscendingSort)
        {
            _sortFilter.Add(new HubMenuListSortFilter.SortSetting(HubMenuListSortFilter.SortSetting.Type.Name, isAsc: true, clearExistingIfNoStacking: false));
        }
        RefreshJobHeaders();
        RefreshListData();
    }

    /// <summary>
    /// Each device-filtered prompt is rechecked first. With no navigation focus, a tab prompt is
    /// shown when the local navigation focus is a UITab, and everything is hidden otherwise. A
    /// focused list row or non-exhausted header gets HandleInputPrompts, then the primary-action
    /// prompt (Select while staff selection for this tab's staff type is active, Cancel otherwise)
    /// and a visible search bar.
    /// </summary>
    public override void UpdateInput()
    {
        base.UpdateInput();
        InputDeviceFilterComponent[] prompts = _prompts;
        foreach (InputDeviceFilterComponent inputDeviceFilterComponent in prompts)
        {
            inputDeviceFilterComponent.CheckInputMethod();
        }
        UINavigationFocus currentFocus = Core.Input.CurrentFocus;
        if (currentFocus == null)
        {
            if (!(_menuLocalNav.FocusedElement is UITab focusedTab))
            {
                _inputPromptState = EInputPromptState.NonActionable;
                _inputPrompt.HidePrompt();
                _listSearchBarUI.Hide();
            }
            else
            {
                _inputPromptState = EInputPromptState.NonActionable;
                // Any focused tab that is not the teachers or assistants tab is treated as the
                // janitors tab.
                UITab promptTab = ((focusedTab == _tabTeachers.TabElement) ? _tabTeachers.TabElement : ((!(focusedTab == _tabAssistants.TabElement)) ? _tabJanitors.TabElement : _tabAssistants.TabElement));
                HubMenuInputPrompt inputPrompt = _inputPrompt;
                HubMenuInputPrompt.PromptData promptData = new HubMenuInputPrompt.PromptData();
                promptData.InputAction = promptTab.Action;
                promptData.Text = promptTab.Text;
                inputPrompt.ShowPrompt(promptData);
                _listSearchBarUI.Hide();
            }
        }
        else if (currentFocus.GetComponentInParent<StaffJobAssignmentUI_ListMember>() != null)
        {
            HandleInputPrompts(currentFocus);
            _inputPrompt.ShowPrompt(new HubMenuInputPrompt.PromptData
            {
                InputAction = GameControllerInput.PrimaryInputAction,
                Text = (StaffManager.Instance.InMode_StaffSelection(TabToStaffType(_currentTab)) ? ScriptLocalization.Common_Select : ScriptLocalization.Common_Cancel)
            });
            _listSearchBarUI.Show();
        }
        else if (currentFocus is StaffJobAssignmentUI_HeaderJobIcon { State: not StaffJobAssignmentUI_HeaderJobIcon.EState.Exhausted } staffJobAssignmentUI_HeaderJobIcon)
        {
            HandleInputPrompts(currentFocus);
            _inputPrompt.ShowPrompt(new HubMenuInputPrompt.PromptData
            {
                InputAction = GameControllerInput.PrimaryInputAction,
                Text = (StaffManager.Instance.InMode_StaffSelection(TabToStaffType(_currentTab)) ? ScriptLocalization.Common_Select : ScriptLocalization.Common_Cancel)
            });
            _listSearchBarUI.Show();
            staffJobAssignmentUI_HeaderJobIcon.ShowTooltip();
        }
        else
        {
            _inputPromptState = EInputPromptState.NonActionable;
            _inputPrompt.HidePrompt();
            _listSearchBarUI.Hide();
        }
    }

    /// <summary>
    /// Any value outside the three tabs, including an unset 0, maps to EStaffType.Max.
    /// </summary>
    private EStaffType TabToStaffType(Tab tab)
    {
        return tab switch
        {
            Tab.Teachers => EStaffType.Teacher, 
            Tab.Assistants => EStaffType.Assistant, 
            Tab.Janitors => EStaffType.Janitor, 
            _ => EStaffType.Max, 
        };
    }

    /// <summary>
    /// Returns the live list field rather than a copy; EStaffType.Max and other types give null.
    /// </summary>
    private List<StaffJobType> GetJobTypesFromStaffType(EStaffType staffType)
    {
        return staffType switch
        {
            EStaffType.Teacher => _teacherJobTypes, 
            EStaffType.Assistant => _assistantJobTypes, 
            EStaffType.Janitor => _janitorJobTypes, 
            _ => null, 
        };
    }

    /// <summary>
    /// Every header does the same thing: close the hire HUD if it is focused, close the management
    /// overview, then enter staff selection for the tab's staff type.
    /// </summary>
    private void OnHeaderClicked()
    {
        // Any tab other than teachers or janitors maps to Assistant, matching TabToStaffType for
        // the assistants tab.
        EStaffType eStaffType = ((_currentTab == Tab.Teachers) ? EStaffType.Teacher : ((_currentTab == Tab.Janitors) ? EStaffType.Janitor : EStaffType.Assistant));
        if (_hudActive)
        {
            HUDManager.GetOrThrow().CloseHUD();
        }
        UI_Manager.Menu_ManagementOverview.CloseMenu();
        StaffManager.Instance.EnterMode_StaffSelection(eStaffType);
    }

    /// <summary>
    /// Rows come from StaffListCommon.SetupListData, using the tab's staff collection, the tab's
    /// job types, the sort filter and the current search query. The previous index survives only if
    /// still in range: if row 7 was selected and a search leaves 3 rows, row 0 is chosen.
    /// </summary>
    private void RefreshListData()
    {
        List<StaffListCommon.RowData> rows = StaffListCommon.SetupListData(_currentTab switch
        {
            Tab.Teachers => StaffManager.Instance.AllTeachingStaff, 
            Tab.Assistants => StaffManager.Instance.AllGeneralStaff, 
            Tab.Janitors => StaffManager.Instance.AllCleaningStaff, 
            _ => null, 
        }, (_currentTab == Tab.Teachers) ? _teacherJobTypes : ((_currentTab == Tab.Assistants) ? _assistantJobTypes : _janitorJobTypes), _sortFilter, _listSearchBarUI.CurrentQuery);
        int rowToSelect = _selectedRowIndex;
        if (rowToSelect >= rows.Count)
        {
            rowToSelect = 0;
        }
        // _data is refilled in place because the scroll view reads this same list through
        // GetItemData.
        _data.Clear();
        _data.AddRange(rows);
        _scrollViewContent.RefreshItems();
        foreach (ScrollViewItem item in _scrollViewContent.Items)
        {
            StaffJobAssignmentUI_ListMember listMember = (StaffJobAssignmentUI_ListMember)item;
            listMember.Interactable = true;
            listMember.RefreshState(bSelectTopElement: false);
        }
        RefreshJobHeaderWarnings();
        // The index is checked against Items because SelectRow indexes Items; when there are no
        // rows, nothing is selected.
        if (rowToSelect < _scrollViewContent.Items.Count)
        {
            SelectRow(rowToSelect);
        }
    }

    /// <summary>
    /// For each job type of the current tab, StaffMembersWithUnlockedJob is rebuilt from all staff
    /// instances. A staff member counts when their level in the job is at least 0 (level -1 is
    /// skipped, level 0 counts) and the job is not in their excluded set. The default
    /// EStaffType.Max admits every staff type. The list lives on the job type object itself, so
    /// other holders of that object see the rebuilt list.
    /// </summary>
    private void RefreshJobHeaders(EStaffType staffType = EStaffType.Max)
    {
        if (!StaffManager.Exists)
        {
            return;
        }
        foreach (StaffJobType item in GetJobTypesFromStaffType(TabToStaffType(_currentTab)))
        {
            item.StaffMembersWithUnlockedJob.Clear();
            foreach (StaffInstance item2 in StaffManager.Instance.StaffInstances)
            {
                if (staffType == EStaffType.Max || staffType == item2.StaffType)
                {
                    int currentLevel = item2.GetCurrentLevel(item);
                    HashSet<StaffJobType> excludedJobTypes = item2.CharacterManager.ExcludedJobTypes;
                    if (currentLevel >= 0 && !excludedJobTypes.Contains(item))
                    {
                        item.StaffMembersWithUnlockedJob.Add(item2);
                    }
                }
            }
        }
        for (int k = 0; k < _jobHeaders.Length; k++)
        {
            _jobHeaders[k].RefreshNumbers();
        }
    }

    /// <summary>
    /// Each header asks StaffController whether its job has any assignment, and only headers whose
    /// answer differs from the cache are refreshed. For example, if header 2 goes from false to
    /// true, it is refreshed once and the cache is set; a later true changes nothing. When any
    /// header changed, the current row is refocused.
    /// </summary>
    private void RefreshJobHeaderWarnings()
    {
        if (!StaffController.Exists)
        {
            return;
        }
        bool[] jobHeaderHasAnyAssignedCache = _jobHeaderHasAnyAssignedCache;
        bool anyStateChanged = false;
        for (int i = 0; i < _jobHeaders.Length; i++)
        {
            bool hasAnyAssigned = StaffController.Instance.AnyJobAssignments(_jobHeaders[i].JobType);
            if (jobHeaderHasAnyAssignedCache[i] != hasAnyAssigned)
            {
                _jobHeaders[i].RefreshNumbers();
                jobHeaderHasAnyAssignedCache[i] = hasAnyAssigned;
                anyStateChanged = true;
            }
        }
        if (anyStateChanged && _selectedRowIndex < _scrollViewContent.Items.Count)
        {
            SelectRow(_selectedRowIndex);
        }
    }

    /// <summary>
    /// A GUI blocker is shown and the frame rate is lowered to 24 while HUDs are swapped; the
    /// finally block restores both even if a step throws. The focus handler is detached during the
    /// close and reopen so those focus changes do not update _hudActive, then it is reattached.
    /// </summary>
    private void OnRefreshComplete()
    {
        GUIController.Instance.ShowGUIBlocker();
        SingletonMonoBehaviour<GlobalRenderingSettings>.Instance.SetTargetFrameRateLow(24);
        try
        {
            if (HUDManager.Exists)
            {
                HUDManager.Instance.OnHudFocusChanged -= OnHudFocusChanged;
                UI_Manager.HUD_Hire.CloseHUD();
                StaffManager.Instance.ExitMode_StaffSelect();
                _hudManager.ChangeHUD(TagCreator.GenerateTag("0010"));
                UI_Manager.HUD_Hire.OpenHUD();
                _hudManager.OnHudFocusChanged += OnHudFocusChanged;
            }
            RefreshJobHeaderWarnings();
        }
        finally
        {
            SingletonMonoBehaviour<GlobalRenderingSettings>.Instance.SetTargetFrameRateDefault();
            GUIController.Instance.HideGUIBlocker();
        }
    }

    /// <summary>
    /// Only a HUD_Hire element sets this true; any other focus clears it.
    /// </summary>
    private void OnHudFocusChanged(IHUDElement element)
    {
        _hudActive = element is HUD_Hire;
    }

    /// <summary>
    /// While the hire HUD is focused, close requests from every element are ignored.
    /// </summary>
    public override bool IgnoreCloseRequestFrom(IHUDElement element)
    {
        return _hudActive;
    }

    /// <summary>
    /// Callers receive the menu's own list, so changing it changes the job types this menu uses.
    /// </summary>
    public List<StaffJobType> GetCurrentVisibleStaffJobTypes()
    {
        return GetJobTypesFromStaffType(TabToStaffType(_currentTab));
    }

    /// <summary>
    /// No bounds check is made here; callers in this class compare the index with Items.Count
    /// first.
    /// </summary>
    public void SelectRow(int rowIndex)
    {
        _selectedRowIndex = rowIndex;
        _menuLocalNav.Focus(_scrollViewContent.Items[rowIndex]);
        _scrollViewContent.ScrollToIndex(rowIndex);
    }

    /// <summary>
    /// Every prompt is rechecked for the new controller, then the full prompt logic runs again.
    /// </summary>
    private void OnControllerTypeChanged(ControllerType newType)
    {
        for (int i = 0; i < _prompts.Length; i++)
        {
            _prompts[i].CheckInputMethod();
        }
        UpdateInput();
    }

    /// <summary>
    /// The text argument is not used; RefreshListData reads the query from
    /// _listSearchBarUI.CurrentQuery.
    /// </summary>
    private void OnSearchValueChanged(string text)
    {
        RefreshListData();
    }

    /// <summary>
    /// For a row: outside staff selection the prompt hides; a row with any warning gets the
    /// improve-qualification prompt; otherwise it gets the add-qualification prompt. For a header:
    /// outside selection it hides; an exhausted header shows the toggle prompt only if staff are
    /// assigned; a non-exhausted header shows the toggle prompt when staff are assigned and the
    /// select-staff prompt when none are. The state checks stop the same prompt being shown twice.
    /// </summary>
    private void HandleInputPrompts(UINavigationFocus currentFocus)
    {
        if (currentFocus.GetComponentInParent<StaffJobAssignmentUI_ListMember>() is StaffJobAssignmentUI_ListMember staffJobAssignmentUI_ListMember)
        {
            bool hasWarnings = staffJobAssignmentUI_ListMember.RowData.Warnings != StaffListCommon.ERowWarning.None;
            if (!StaffManager.Instance.InMode_StaffSelection(TabToStaffType(_currentTab)))
            {
                _inputPromptState = EInputPromptState.NonActionable;
                _inputPrompt.HidePrompt();
            }
            else if (hasWarnings)
            {
                if (_inputPromptState != EInputPromptState.UpdateQualification)
                {
                    _inputPromptState = EInputPromptState.UpdateQualification;
                    _inputPrompt.ShowPrompt(_improveQualificationPrompt);
                }
            }
            else if (_inputPromptState != EInputPromptState.AddNewQualification)
            {
                _inputPromptState = EInputPromptState.AddNewQualification;
                _inputPrompt.ShowPrompt(_addNewQualificationPrompt);
            }
        }
        else if (currentFocus is StaffJobAssignmentUI_HeaderJobIcon staffJobAssignmentUI_HeaderJobIcon)
        {
            bool hasAssignedStaff = staffJobAssignmentUI_HeaderJobIcon.HasAssignedStaff();
            if (!StaffManager.Instance.InMode_StaffSelection(TabToStaffType(_currentTab)))
            {
                _inputPromptState = EInputPromptState.NonActionable;
                _inputPrompt.HidePrompt();
            }
            else if (staffJobAssignmentUI_HeaderJobIcon.State == StaffJobAssignmentUI_HeaderJobIcon.EState.Exhausted)
            {
                if (hasAssignedStaff)
                {
                    if (_inputPromptState != EInputPromptState.ToggleJobAssignment)
                    {
                        _inputPromptState = EInputPromptState.ToggleJobAssignment;
                        _inputPrompt.ShowPrompt(_toggleJobAssignmentPrompt);
                    }
                }
                else
                {
                    _inputPromptState = EInputPromptState.NonActionable;
                    _inputPrompt.HidePrompt();
                }
            }
            else if (hasAssignedStaff)
            {
                if (_inputPromptState != EInputPromptState.ToggleJobAssignment)
                {
                    _inputPromptState = EInputPromptState.ToggleJobAssignment;
                    _inputPrompt.ShowPrompt(_toggleJobAssignmentPrompt);
                }
            }
            else if (_inputPromptState != EInputPromptState.StaffIdent)
            {
                _inputPromptState = EInputPromptState.StaffIdent;
                _inputPrompt.ShowPrompt(_selectStaffPrompt);
            }
        }
        else
        {
            _inputPromptState = EInputPromptState.NonActionable;
            _inputPrompt.HidePrompt();
        }
    }

    /// <summary>
    /// An arrival only rechecks the assignment flags; no row is added here.
    /// </summary>
    private void OnStaffArrived(Arrived e)
    {
        RefreshJobHeaderWarnings();
    }

    /// <summary>
    /// The row is found by staff reference and removed from _data and the scroll view at the same
    /// index. The row that took its place, or the new last row, is then selected: with 5 rows,
    /// removing index 4 gives min(4, 3) = 3. Removing the only row gives -1, and nothing is
    /// selected. Headers and warnings are refreshed even when the staff member was not listed.
    /// </summary>
    private void OnStaffFired(global::JALTETOR.CharacterEvents.Staff.Fire e)
    {
        int removedIndex = _data.FindIndex((StaffListCommon.RowData data) => data.Staff == e.Staff);
        if (removedIndex >= 0)
        {
            _data.RemoveAt(removedIndex);
            _scrollViewContent.RemoveAt(removedIndex);
            int nextIndex = Mathf.Min(removedIndex, _scrollViewContent.Items.Count - 1);
            if (nextIndex >= 0)
            {
                SelectRow(nextIndex);
            }
        }
        RefreshJobHeaders();
        RefreshJobHeaderWarnings();
    }

    /// <summary>
    /// Handled exactly like a firing: the row is removed at the matching index, a neighbour is
    /// selected, and the header data is refreshed.
    /// </summary>
    private void OnStaffDestroyed(global::JALTETOR.CharacterEvents.Staff.Destroyed e)
    {
        int removedIndex = _data.FindIndex((StaffListCommon.RowData data) => data.Staff == e.Staff);
        if (removedIndex >= 0)
        {
            _data.RemoveAt(removedIndex);
            _scrollViewContent.RemoveAt(removedIndex);
            int nextIndex = Mathf.Min(removedIndex, _scrollViewContent.Items.Count - 1);
            if (nextIndex >= 0)
            {
                SelectRow(nextIndex);
            }
        }
        RefreshJobHeaders();
        RefreshJobHeaderWarnings();
    }

    /// <summary>
    /// Refreshes the job choices on the row at _selectedRowIndex, the last selected row, then
    /// rechecks assignments.
    /// </summary>
    private void OnTrainingComplete(TrainingComplete e)
    {
        _scrollViewContent.Items[_selectedRowIndex].GetComponent<StaffJobAssignmentUI_ListMember>().RefreshJobAssignmentChoices();
        RefreshJobHeaderWarnings();
    }

    /// <summary>
    /// Outside staff selection on the teachers tab, SelectTeachers calls SelectTab on the same tab
    /// without force, so only row 0 is refocused before it returns.
    /// </summary>
    private void OnCursorModeChanged(CursorModeChange e)
    {
        if (!StaffManager.Instance.InMode_StaffSelection(TabToStaffType(_currentTab)) && _currentTab == Tab.Teachers)
        {
            SelectTeachers();
        }
    }

    /// <summary>
    /// Only the assignment flags are rechecked here; the unlocked-staff lists are not rebuilt.
    /// </summary>
    private void OnJobExclusionChanged(global::JALTETOR.CharacterEvents.Staff.JobExclusionChanged e)
    {
        RefreshJobHeaderWarnings();
    }

    /// <summary>
    /// The index is expected to be within GetItemDataCount.
    /// </summary>
    public ScrollViewItem.IData GetItemData(int index)
    {
        return _data[index];
    }

    public int GetItemDataCount()
    {
        return _data.Count;
    }

    public ScrollViewItem GetItemPrefab()
    {
        return _rowItemPrefab;
    }

    /// <summary>
    /// Rows need no extra setup when the pool creates them.
    /// </summary>
    public void OnItemCreated(ScrollViewItem scrollViewItem)
    {
    }

    /// <summary>
    /// With the hire HUD not focused, the tab's hiring HUD is chosen, or its coaching HUD if that
    /// tab's staff collection has anything in stock. Staff-on-tour challenges for the tab's staff
    /// type are collected and passed to ScheduleUI only when there are some, then the chosen HUD is
    /// opened and made current. With the hire HUD focused, the current HUD tag decides the action.
    /// </summary>
    public void ShortcutPressed()
    {
        if (_hudManager == null)
        {
            return;
        }
        if (!_hudActive)
        {
            HUD_MostPopular hUD_MostPopular = ((_currentTab == Tab.Teachers) ? UI_Manager.HUD_TeacherHiring : ((_currentTab == Tab.Janitors) ? UI_Manager.HUD_JanitorHiring : UI_Manager.HUD_StaffHiring));
            if (!StaffManager.Instance.AllTeachingStaff.InStock.IsEmpty && _currentTab == Tab.Teachers)
            {
                hUD_MostPopular = UI_Manager.HUD_TeacherCoaching;
            }
            else if (!StaffManager.Instance.AllCleaningStaff.InStock.IsEmpty && _currentTab == Tab.Janitors)
            {
                hUD_MostPopular = UI_Manager.HUD_JanitorCoaching;
            }
            else if (!StaffManager.Instance.AllGeneralStaff.InStock.IsEmpty && _currentTab == Tab.Assistants)
            {
                hUD_MostPopular = UI_Manager.HUD_AssistantCoaching;
            }
            // Recreates the buffer if it was nulled, then empties whatever the previous call left
            // in it.
            _cacheStaffOnTour ??= new List<ChallengeInstance_StaffOnTour>();
            _cacheStaffOnTour.Clear();
            List<ChallengeInstance_StaffOnTour> currentStaffOnTourChallenges = CurrentGameManager.Instance.CurrentStaffOnTourChallenges;
            for (int i = 0; i < currentStaffOnTourChallenges.Count; i++)
            {
                ChallengeInstance_StaffOnTour item = currentStaffOnTourChallenges[i];
                if (item.StaffType == TabToStaffType(_currentTab))
                {
                    _cacheStaffOnTour.Add(item);
                }
            }
            if (_cacheStaffOnTour.Count != 0)
            {
                ScheduleUI.SetOnTourStaffChallenges(_cacheStaffOnTour);
            }
            hUD_MostPopular.OpenHUD();
            _hudManager.ChangeHUD(hUD_MostPopular.SharedHUDDefinition);
            return;
        }
        // Each listed tag except "0010" changes the HUD only when the current tab equals the tab
        // checked in that case, and does nothing otherwise; "0010" switches to an empty
        // HUDDefinition on any tab, and tags not listed do nothing.
        switch (_hudManager.CurrentHUD)
        {
            case "0026":
                if (_currentTab == Tab.Teachers)
                {
                    _hudManager.ChangeHUD(UI_Manager.HUD_TeacherHiring.GetMenuDefinition());
                }
                break;
            case "0027":
                if (_currentTab == Tab.Teachers)
                {
                    _hudManager.ChangeHUD(UI_Manager.HUD_TeacherCoaching.GetMenuDefinition());
                }
                break;
            case "0028":
                if (_currentTab == Tab.Assistants)
                {
                    _hudManager.ChangeHUD(UI_Manager.HUD_StaffHiring.GetMenuDefinition());
                }
                break;
            case "002A":
                if (_currentTab == Tab.Assistants)
                {
                    _hudManager.ChangeHUD(UI_Manager.HUD_AssistantCoaching.GetMenuDefinition());
                }
                break;
            case "002E":
                if (_currentTab == Tab.Janitors)
                {
                    _hudManager.ChangeHUD(UI_Manager.HUD_JanitorHiring.GetMenuDefinition());
                }
                break;
            case "002F":
                if (_currentTab == Tab.Janitors)
                {
                    _hudManager.ChangeHUD(UI_Manager.HUD_JanitorCoaching.GetMenuDefinition());
                }
                break;
            case "0010":
                _hudManager.ChangeHUD(new HUDDefinition());
                break;
        }
    }
}
