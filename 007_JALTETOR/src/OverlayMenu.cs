/*
 * Runs the overlay sub-menu of the hub menu: six tabs each pick a bit-flag filter for the
 * character overlay icon manager, and the list is rebuilt when that filter changes. Student
 * movement, plot, pickup and cursor-mode events re-apply the current tab's filter. Opening applies
 * the All tab, takes menu focus and calls the icon manager's OnOpen; closing calls OnClose. List
 * rows come from the icon manager's per-category entries, mostly skipping those held in the
 * inventory, with one running row index across sections. Tab states, title text and the
 * current-tab field are updated together on each tab selection.
 */
using System;
using BELLENO.Core;
using System.Linq;
using UnityEngine;
using CalviZa;
using BELLENO.Core.Entities;
using BELLENO.Core.UI.ScrollView;
using System.Collections.Generic;
using TMPro;
using BELLENO.Core.UI;
using JALTETOR.CharacterEvents.Student;
using JALTETOR.CharacterEvents.Staff;
using BELLENO.Core.Input;
using JALTETOR.BuildEvents.Build;
using JALTETOR.BuildEvents.CursorMode;
using UnityEngine.Rendering;

namespace JALTETOR;

public partial class OverlayMenu : HubMenuSubMenu
{
    public override bool AllowCameraControlsOnFocus => false;
    public override HubMenuUI.ESubMenu Type => HubMenuUI.ESubMenu.Overlay;

    /// <summary>
    /// Which overlay features the level turns on.
    /// </summary>
    public bool IsStaffJobsEnabled { get; set; } = true;
    public bool IsStaffTrainingEnabled { get; set; } = true;
    public bool IsAreaMappingEnabled { get; set; } = true;

    [SerializeField]
    private OverlayListItem _prefabItem;
    [SerializeField]
    private UITab _tabAll;
    [SerializeField]
    private UITab _tabStudent;
    [SerializeField]
    private UITab _tabStaff;
    [SerializeField]
    private UITab _tabRooms;
    [SerializeField]
    private UITab _tabMaintenance;
    [SerializeField]
    private UITab _tabPlots;
    // bit flags
    private const StaffOverviewFilter _allFilter = StaffOverviewFilter.All;
    private const StaffOverviewFilter _studentFilter = StaffOverviewFilter.Student;
    /// <summary>
    /// Staff combines four role flags with bitwise OR, so this one tab covers VIP, teacher, janitor
    /// and assistant entries together.
    /// </summary>
    private const StaffOverviewFilter _staffFilter = StaffOverviewFilter.VIP | StaffOverviewFilter.Teacher | StaffOverviewFilter.Janitor | StaffOverviewFilter.Assistant;
    private const StaffOverviewFilter _roomFilter = StaffOverviewFilter.Rooms;
    private const StaffOverviewFilter _maintenanceFilter = StaffOverviewFilter.Maintenance;
    private const StaffOverviewFilter _plotsFilter = StaffOverviewFilter.Plots;
    [SerializeField]
    private TMP_Text _textTabTitle;

    /// <summary>
    /// Tabs in display order; SetTabStates uses the chosen tab's position here to mark tabs before
    /// it Previous and tabs after it Next.
    /// </summary>
    private UITab[] _tabOrder;
    /// <summary>
    /// Last tab passed to SelectTab, read back by RefreshData so event-driven refreshes keep the
    /// tab the user picked.
    /// </summary>
    private UITab _currentTab;

    [SerializeField]
    private CharacterOverlayIconManager.Config _iconManagerConfig;
    public CharacterOverlayIconManager.Config IconManagerConfig => _iconManagerConfig;
    private CharacterOverlayIconManager _iconManager;

    private OverlayRenderablesHandler _renderablesHandler;
    /// <summary>
    /// True while the world cursor has replaced menu focus; ToggleWorldCursorUI flips it and
    /// OnFocusChange reads it to switch back.
    /// </summary>
    private bool _isWorldCursorActive = false;
    /// <summary>
    /// Data of the row to refocus after a rebuild; FindFocusInRefreshedData compares each list
    /// item's data against it with ==.
    /// </summary>
    private IEquatable<ScrollViewItem.IData> _currentData;

    protected override void OnItemClicked(ScrollViewItem.IData dataIn)
    {

    }

    protected override void OnItemSecondaryClicked(ScrollViewItem.IData dataIn)
    {

    }

    protected override string ScrollViewItemTag => null;

    protected override void Awake()
    {
        base.Awake();
    }

    /// <summary>
    /// The selected entity is ignored; opening always goes through the parameterless overload and
    /// the All tab.
    /// </summary>
    public override void OpenMenu(ManagedEntity selectedEntity)
    {
        OpenMenu();
    }

    protected override void Update()
    {
        base.Update();
    }

    public override void UpdateInput()
    {
        // Input is read only while the navigation root holds focus.
        if (!Graph.Root.Focused)
            return;

        if (InputManager.ToggleOverlay.WasPressedThisFrame)
        {
            // The toggle key closes the whole hub menu when this overlay is focused, otherwise it
            // switches the hub to the overlay sub-menu.
            if (Graph.Root.Focus is OverlayMenu)
                UIManager.Instance.CloseMenu(UIManager.HubMenu);
            else
                UIManager.SelectSubMenu(HubMenuUI.ESubMenu.Overlay, null);

            // Clearing the pressed flag consumes the press, so code reading it later in the same
            // frame does not toggle again.
            InputManager.ToggleOverlay.WasPressedThisFrame = false;
        }
    }

    public override void OpenMenu()
    {
        base.OpenMenu();

        // The All tab is applied on every open; no force flag is passed, so the list is rebuilt
        // here only when SetFilter reports a change.
        FilterFromTab(_tabAll);
        SwitchToMenuFocus();

        _iconManager.OnOpen();
    }

    public override void CloseMenu(IHUDElement requestFrom = null)
    {
        base.CloseMenu(requestFrom);

        // Mirrors OpenMenu: the icon manager is opened there and closed here, after the base close
        // has run.
        _iconManager.OnClose();
    }

    public override bool IgnoreCloseRequestFrom(IHUDElement element)
    {
        // don't close from tab menu because it will close if we click the tab menu
        return element is TabMenuUI;
    }

    protected override void RegisterEvents()
    {
        // Base listeners are registered first here and removed last in UnregisterEvents, so the
        // two methods mirror each other.
        base.RegisterEvents();

        // Each of the eight student enter and exit events re-applies the current tab's filter
        // through RefreshData.
        EventBus.AddListener<CharacterEvents.Student.EnteredBuilding>(RefreshData);
        EventBus.AddListener<CharacterEvents.Student.EnteredKiosk>(RefreshData);
        EventBus.AddListener<CharacterEvents.Student.EnteredLectureHall>(RefreshData);
        EventBus.AddListener<CharacterEvents.Student.EnteredCanteen>(RefreshData);
        EventBus.AddListener<CharacterEvents.Student.ExitedBuilding>(RefreshData);
        EventBus.AddListener<CharacterEvents.Student.ExitedKiosk>(RefreshData);
        EventBus.AddListener<CharacterEvents.Student.ExitedLectureHall>(RefreshData);
        EventBus.AddListener<CharacterEvents.Student.ExitedCanteen>(RefreshData);

        EventBus.AddListener<BuildEvents.Build.Plot.StateChange>(OnPlotStateChanged);
        EventBus.AddListener<CharacterEvents.Staff.Pickup>(OnPickup);
        EventBus.AddListener<BuildEvents.Build.GameItem.PickedUp>(OnGameItemPickedUp);
        EventBus.AddListener<BuildEvents.CursorMode.CursorModeChange>(OnCursorModeChange);
    }

    protected override void UnregisterEvents()
    {
        // Keeps a one-to-one match with RegisterEvents: the same event types paired with the same
        // handlers.
        EventBus.RemoveListener<CharacterEvents.Student.EnteredBuilding>(RefreshData);
        EventBus.RemoveListener<CharacterEvents.Student.EnteredKiosk>(RefreshData);
        EventBus.RemoveListener<CharacterEvents.Student.EnteredLectureHall>(RefreshData);
        EventBus.RemoveListener<CharacterEvents.Student.EnteredCanteen>(RefreshData);
        EventBus.RemoveListener<CharacterEvents.Student.ExitedBuilding>(RefreshData);
        EventBus.RemoveListener<CharacterEvents.Student.ExitedKiosk>(RefreshData);
        EventBus.RemoveListener<CharacterEvents.Student.ExitedLectureHall>(RefreshData);
        EventBus.RemoveListener<CharacterEvents.Student.ExitedCanteen>(RefreshData);

        EventBus.RemoveListener<BuildEvents.Build.Plot.StateChange>(OnPlotStateChanged);
        EventBus.RemoveListener<CharacterEvents.Staff.Pickup>(OnPickup);
        EventBus.RemoveListener<BuildEvents.Build.GameItem.PickedUp>(OnGameItemPickedUp);
        EventBus.RemoveListener<BuildEvents.CursorMode.CursorModeChange>(OnCursorModeChange);

        base.UnregisterEvents();
    }

    private void OnHUDManagerFocusChanged(IHUDElement focus)
    {
        // A null focus, or one not shown in the overlay, closes the icon manager; any other focus
        // opens it.
        if (focus == null || !focus.DisplayInOverlay)
            _iconManager.OnClose();
        else
            _iconManager.OnOpen();
    }

    private void OnFocusChange(UINavigationFocus focus)
    {
        // deactivate world cursor when losing focus
        if (focus != UIManager.HubMenu && _isWorldCursorActive)
            ToggleWorldCursorUI();
    }

    private void ToggleWorldCursorUI()
    {
        // The flag flips before the branch, so the branch below acts on the new state.
        _isWorldCursorActive = !_isWorldCursorActive;

        if (_isWorldCursorActive)
            SwitchToWorldCursor();
        else
            SwitchToMenuFocus();
    }

    private void SwitchToWorldCursor()
    {
        // Both modes set the cursor type to None; they differ only in whether the hub menu is
        // cleared or set with this sub-menu as its focus.
        UIManager.SetCursorState(CursorManager.CursorType.None);
        UIManager.SetMenu(null);
    }

    private void SwitchToMenuFocus()
    {
        UIManager.SetCursorState(CursorManager.CursorType.None);
        UIManager.SetMenu(UIManager.HubMenu, this);
    }

    #region Diffrent Tabs Buttons

    private void FilterFromTab(UITab tab, bool force = false)
    {
        // Tab visuals and the title update even when the filter turns out to be unchanged.
        SelectTab(tab);

        // A tab matching none of the six fields leaves the filter at None.
        StaffOverviewFilter selectedFilter = StaffOverviewFilter.None;

        if (tab == _tabAll)
            selectedFilter = _allFilter;
        else if (tab == _tabStudent)
            selectedFilter = _studentFilter;
        else if (tab == _tabStaff)
            selectedFilter = _staffFilter;
        else if (tab == _tabRooms)
            selectedFilter = _roomFilter;
        else if (tab == _tabMaintenance)
            selectedFilter = _maintenanceFilter;
        else if (tab == _tabPlots)
            selectedFilter = _plotsFilter;

        // SetFilter's return value decides the rebuild, and force rebuilds anyway. The nested
        // RefreshData passes no force, so whether it rebuilds again depends only on SetFilter's
        // result.
        if (_iconManager.SetFilter(selectedFilter) || force)
            RefreshData();
    }

    /// <summary>
    /// These parameterless handlers pass force as false, so whether picking a tab rebuilds the list
    /// depends on SetFilter alone.
    /// </summary>
    private void OnFilterAll()
    {
        OnFilterAll(false);
    }

    private void OnFilterStudents()
    {
        OnFilterStudents(false);
    }

    private void OnFilterStaff()
    {
        OnFilterStaff(false);
    }

    private void OnFilterRooms()
    {
        OnFilterRooms(false);
    }

    private void OnFilterMaintenance()
    {
        OnFilterMaintenance(false);
    }

    private void OnFilterPlots()
    {
        OnFilterPlots(false);
    }


    /// <summary>
    /// Overloads with a force flag let a caller rebuild the list even when the tab's filter is
    /// already active.
    /// </summary>
    private void OnFilterAll(bool force)
    {
        FilterFromTab(_tabAll, force);
    }

    private void OnFilterStudents(bool force)
    {
        FilterFromTab(_tabStudent, force);
    }

    private void OnFilterStaff(bool force)
    {
        FilterFromTab(_tabStaff, force);
    }

    private void OnFilterRooms(bool force)
    {
        FilterFromTab(_tabRooms, force);
    }

    private void OnFilterMaintenance(bool force)
    {
        FilterFromTab(_tabMaintenance, force);
    }

    private void OnFilterPlots(bool force)
    {
        FilterFromTab(_tabPlots, force);
    }

    private void SelectTab(UITab tab)
    {
        _currentTab = tab;

        SetTabStates(tab);

        // The header text copies the chosen tab's own title label.
        _textTabTitle.text = tab.TitleLabel.text;
    }

    private void SetTabStates(UITab tab)
    {
        // handled turns true at the chosen tab; walking from the last index down, tabs after it
        // get Next and tabs before it get Previous. Example with order All, Student, Staff and
        // Student chosen: Staff is Next, Student Current, All Previous. If the tab is not in the
        // order, every tab becomes Next.
        bool handled = false;
        for (int i = _tabOrder.Length - 1; i >= 0; i--)
        {
            if (!handled && _tabOrder[i] == tab)
            {
                _tabOrder[i].SetState(UITab.TabState.Current);
                handled = true;
            }
            else if (!handled)
                _tabOrder[i].SetState(UITab.TabState.Next);
            else
                _tabOrder[i].SetState(UITab.TabState.Previous);
        }
    }

    #endregion

    private void RefreshData(bool force = false)
    {
        // Every refresh re-applies the filter of the current tab, or All when no tab was chosen yet.
        // The forced flag passes through, so a forced refresh rebuilds even when that filter was
        // already active.
        FilterFromTab(_currentTab != null ? _currentTab : _tabAll, force);

        // Overlay items are set after the filter step on every call, whether or not the list was
        // rebuilt.
        _iconManager.SetOverlayItems();
    }

    protected override void OnItemsRefreshed()
    {
        base.OnItemsRefreshed();

        // After the list rebuilds, focus goes back to the row whose data matches _currentData.
        FindFocusInRefreshedData();
    }

    private void FindFocusInRefreshedData()
    {
        int scrollViewItemCount = _scrollViewContent.ItemCount;
        for (int i = 0; i < scrollViewItemCount; i++)
        {
            ScrollViewItem item = _scrollViewContent.GetChild(i);

            // Only the first matching row takes focus; with no match, focus is left as it was.
            if (item.Data == _currentData)
            {
                // A row that is not an OverlayListItem is passed to Focus as null by this cast.
                Focus(item as OverlayListItem);
                item.SetFocused();
                break;
            }
        }
    }

    private void FocusOnNewTabData()
    {
        // Only the first row is taken; the Unity bool check below is false when the cast gives
        // null.
        OverlayListItem item = _scrollViewContent.GetChild(0) as OverlayListItem;
        if (item)
        {
            Focus(item);
            item.SetSelected();
        }
    }

    /// <summary>
    /// Returns true at the first student entry not in the inventory, and false when none qualifies
    /// or the list is empty; GetAllData uses this to decide whether the section and its divider
    /// appear.
    /// </summary>
    private bool HasValidStudentData()
    {
        CharacterOverlayIconManager.OverlayData data;

        int studentsIconsCount = _iconManager.StudentOverlayIconsCount;
        for (int i = 0; i < studentsIconsCount; i++)
        {
            data = _iconManager.GetStudentOverlayData(i);

            if (!data.Character.IsInInventory)
                return true;
        }

        return false;
    }

    /// <summary>
    /// Same test as HasValidStudentData, over the staff entries.
    /// </summary>
    private bool HasValidStaffData()
    {
        CharacterOverlayIconManager.OverlayData data;

        int staffIconsCount = _iconManager.StaffOverlayIconsCount;
        for (int i = 0; i < staffIconsCount; i++)
        {
            data = _iconManager.GetStaffOverlayData(i);

            if (!data.Character.IsInInventory)
                return true;
        }

        return false;
    }

    /// <summary>
    /// Same test over room entries, though GetRoomData itself adds rooms without this inventory
    /// check.
    /// </summary>
    private bool HasValidRoomData()
    {
        CharacterOverlayIconManager.OverlayData data;

        int roomIconsCount = _iconManager.RoomOverlayIconsCount;
        for (int i = 0; i < roomIconsCount; i++)
        {
            data = _iconManager.GetRoomOverlayData(i);

            if (!data.Character.IsInInventory)
                return true;
        }

        return false;
    }

    private bool HasValidMaintenanceData()
    {
        CharacterOverlayIconManager.OverlayData data;

        int maintenanceIconsCount = _iconManager.MaintenanceOverlayIconsCount;
        for (int i = 0; i < maintenanceIconsCount; i++)
        {
            data = _iconManager.GetMaintenanceOverlayData(i);

            if (!data.Character.IsInInventory)
                return true;
        }

        return false;
    }

    private bool HasValidPlotData()
    {
        CharacterOverlayIconManager.OverlayData data;

        int plotIconsCount = _iconManager.PlotOverlayIconsCount;
        for (int i = 0; i < plotIconsCount; i++)
        {
            data = _iconManager.GetPlotOverlayData(i);

            if (!data.Character.IsInInventory)
                return true;
        }

        return false;
    }

    /// <summary>
    /// Appends one row per student outside the inventory; rowIndex is shared across sections, so
    /// each row number continues from the previous section.
    /// </summary>
    private void GetStudentData(List<ScrollViewItem.IData> data, ref int rowIndex)
    {
        CharacterOverlayIconManager.OverlayData overlayData;
        StudentInstance student;

        int studentIconsCount = _iconManager.StudentOverlayIconsCount;
        for (int i = 0; i < studentIconsCount; i++)
        {
            overlayData = _iconManager.GetStudentOverlayData(i);
            student = overlayData.Character as StudentInstance;

            // Characters still held in the inventory are left out of the list. This cast assumes
            // every student icon wraps a StudentInstance. Any other type gives null here.
            if (!student.IsInInventory)
            {
                data.Add(new OverlayListItemData
                {
                    CharacterData = student.CharacterDefinition,
                    Row = rowIndex,
                    Entity = student
                });

                rowIndex++;
            }
        }
    }

    /// <summary>
    /// Same as GetStudentData for staff entries, reading them as StaffInstance and advancing the
    /// shared row index once per added row.
    /// </summary>
    private void GetStaffData(List<ScrollViewItem.IData> data, ref int rowIndex)
    {
        CharacterOverlayIconManager.OverlayData overlayData;
        StaffInstance staff;

        int staffIconsCount = _iconManager.StaffOverlayIconsCount;
        for (int i = 0; i < staffIconsCount; i++)
        {
            overlayData = _iconManager.GetStaffOverlayData(i);
            staff = overlayData.Character as StaffInstance;

            if (!staff.IsInInventory)
            {
                data.Add(new OverlayListItemData
                {
                    CharacterData = staff.CharacterDefinition,
                    Row = rowIndex,
                    Entity = staff
                });

                rowIndex++;
            }
        }
    }

    /// <summary>
    /// Adds every room entry, in or out of the inventory; Entity holds the character only when it
    /// is a StaffInstance, otherwise null.
    /// </summary>
    private void GetRoomData(List<ScrollViewItem.IData> data, ref int rowIndex)
    {
        CharacterOverlayIconManager.OverlayData overlayData;

        int roomIconsCount = _iconManager.RoomOverlayIconsCount;
        for (int i = 0; i < roomIconsCount; ++i)
        {
            overlayData = _iconManager.GetRoomOverlayData(i);

            data.Add(new OverlayListItemData
            {
                CharacterData = overlayData.Character.CharacterDefinition,
                Row = rowIndex,
                Entity = overlayData.Character as StaffInstance
            });

            rowIndex++;
        }
    }

    /// <summary>
    /// Skips entries in the inventory, like the student and staff sections, and advances the shared
    /// row index once per added row.
    /// </summary>
    private void GetMaintenanceData(List<ScrollViewItem.IData> data, ref int rowIndex)
    {
        CharacterOverlayIconManager.OverlayData overlayData;

        int maintenanceIconCount = _iconManager.MaintenanceOverlayIconsCount;
        for (int i = 0; i < maintenanceIconCount; ++i)
        {
            overlayData = _iconManager.GetMaintenanceOverlayData(i);

            if (!overlayData.Character.IsInInventory)
            {
                data.Add(new OverlayListItemData
                {
                    CharacterData = overlayData.Character.CharacterDefinition,
                    Row = rowIndex,
                    Entity = overlayData.Character as StaffInstance
                });

                rowIndex++;
            }
        }
    }

    /// <summary>
    /// Same pattern as GetMaintenanceData, over plot entries.
    /// </summary>
    private void GetPlotData(List<ScrollViewItem.IData> data, ref int rowIndex)
    {
        CharacterOverlayIconManager.OverlayData overlayData;

        int plotOverlayIconCount = _iconManager.PlotOverlayIconsCount;
        for (int i = 0; i < plotOverlayIconCount; ++i)
        {
            overlayData = _iconManager.GetPlotOverlayData(i);

            if (!overlayData.Character.IsInInventory)
            {
                data.Add(new OverlayListItemData
                {
                    CharacterData = overlayData.Character.CharacterDefinition,
                    Row = rowIndex,
                    Entity = overlayData.Character as StaffInstance
                });

                rowIndex++;
            }
        }
    }

    /// <summary>
    /// Builds the All list in fixed order: students, staff, rooms, maintenance, plots. Each section
    /// with at least one entry outside the inventory gets a divider first, and the divider also
    /// uses up a row number.
    /// </summary>
    private void GetAllData(List<ScrollViewItem.IData> data)
    {
        // Example: two students and one staff member outside the inventory give a divider (row 0
        // used), students at rows 1 and 2, a divider (row 3 used), then staff at row 4.
        int rowIndex = 0;

        if (HasValidStudentData())
        {
            data.Add(new OverlayListDividerData());
            rowIndex++;

            GetStudentData(data, ref rowIndex);
        }

        if (HasValidStaffData())
        {
            data.Add(new OverlayListDividerData());
            rowIndex++;

            GetStaffData(data, ref rowIndex);
        }

        if (HasValidRoomData())
        {
            data.Add(new OverlayListDividerData());
            rowIndex++;

            GetRoomData(data, ref rowIndex);
        }

        if (HasValidMaintenanceData())
        {
            data.Add(new OverlayListDividerData());
            rowIndex++;

            GetMaintenanceData(data, ref rowIndex);
        }

        if (HasValidPlotData())
        {
            data.Add(new OverlayListDividerData());
            rowIndex++;

            GetPlotData(data, ref rowIndex);
        }
    }

    /// <summary>
    /// Rows for every section come from the one serialized prefab.
    /// </summary>
    public override ScrollViewItem GetItemPrefab()
    {
        return _prefabItem;
    }

    /// <summary>
    /// Staff pickups, game item pickups and plot state changes all re-apply the filter the same way
    /// as the student movement events.
    /// </summary>
    private void OnPickup(CharacterEvents.Staff.Pickup e)
    {
        RefreshData();
    }


    private void OnGameItemPickedUp(BuildEvents.Build.GameItem.PickedUp e)
    {
        RefreshData();
    }

    private void OnCursorModeChange(BuildEvents.CursorMode.CursorModeChange e)
    {
        // ActiveCohort is read before any check, so the event must carry a cohort.
        ManagedEntity entity = e.ActiveCohort.ActiveCharacter;

        // Only the Osd cursor mode, with a live active character that passes Is for the combined
        // Resident and Staff flags, opens the overlay.
        if (e.BuildMode == ECursorMode.Osd && ManagedEntity.Exists(entity) && entity.Is(EEntityType.Resident | EEntityType.Staff))
        {
            OnEnter(HubMenuUI.ESubMenu.Overlay);
            // The staff filter is applied without force, so the list rebuilds only if SetFilter
            // reports a change.
            OnFilterStaff();
        }
    }

    private void OnPlotStateChanged(BuildEvents.Build.Plot.StateChange eStateChange)
    {
        RefreshData();
    }
}
