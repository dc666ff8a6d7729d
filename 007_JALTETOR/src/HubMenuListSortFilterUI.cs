/*
 * Drives a hub menu's sort-and-filter panel: it opens as a filter list or as a sorting view,
 * builds one row per sub-filter from prefabs under a shared root, adds sorter rows for sub-filters
 * that depend on sorters, and destroys all rows on close. Row and button callbacks change the
 * shared HubMenuListSortFilter given to Initialise, then call RefreshState and
 * UpdateItemSorterHeaderButtons so the filter, the reset button and the header controls stay in
 * step. Initialise must run before Open, because row building, the reset check and the sort cycle
 * all read that filter's sorter data, which is indexed in parallel with AvailableSorter. While the
 * sorting view is open, left and right input read in UpdateInput steps through the sorter rows
 * with wrap-around.
 */
using System;

using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

using BELLENO.Core.UI;

using BELLENO.Game;

namespace JALTETOR
{
    public partial class HubMenuListSortFilterUI : MonoBehaviour
    {
        /// <summary>
        /// Hashed once so each SetBool call avoids a string lookup; true on this Animator bool is
        /// the panel's hidden state, set in Awake and Close and cleared in Open.
        /// </summary>
        private static readonly int CLOSED_PARAM = Animator.StringToHash("Closed");

        [SerializeField] private UIButton _buttonReset;
        [SerializeField] private UIButton _buttonOpenFilters;
        
        [SerializeField] private UIButton _buttonOpenSorting;
        [SerializeField] private UIButton _buttonSortUp;
        [SerializeField] private UIButton _buttonSortDown;

        [SerializeField] private InputDeviceFilterComponent[] _inputPrompts;
        [SerializeField] private InputDeviceFilterComponent _sortingPrompt;
        [SerializeField] private InputDeviceFilterComponent _resetPrompt;

        [SerializeField] private Animator _animator;
        [SerializeField] private Image[] _imagesWhenOpen;
        [SerializeField] private Image[] _imagesWhenClosed;

        [SerializeField] private HubMenuListFilterItemUI _prefabFilterItem;
        [SerializeField] private HubMenuListSorterItemUI _prefabSorterItem;
        [SerializeField] private Transform _rootSubFilterList;

        /// <summary>
        /// Configured defaults: Initialise applies their Invert, Enable and DisableOnInit flags,
        /// and UpdateResetIconState compares live sorter state against their Enable flags.
        /// </summary>
        [SerializeReference] private ItemListSorter[] _itemSorters;                     // This should really be read from a preference of some sort.
        /// <summary>
        /// On mobile the sorting header collapses once the usable sorter count exceeds this value,
        /// e.g. 4 usable against the default 3.
        /// </summary>
        [SerializeField] private int numItemSortersCollapsed = 3;

        /// <summary>
        /// When true, the header shows the compact sort controls and UpdateInput ignores the Down
        /// reset binding.
        /// </summary>
        private bool _bIsCollapsed = false;
        /// <summary>
        /// Starts at the length of _itemSorters and is one less when the final "resonance" sorter
        /// is excluded in Initialise; it bounds how many sorter rows PopulateSortFilters builds.
        /// </summary>
        private int _currentNumUsableItemSorters = 0;

        private HubMenuListSortFilter _sortFilter;

        private List<HubMenuListFilterItemUI> _filterUIs;
        private List<HubMenuListSorterItemUI> _sorterUIs;

        /// <summary>
        /// In the shown setters, this flag and _sortingListOpen are never both true: Open chooses
        /// the filter list, OnToggleSorting chooses the sorting view, and Close clears both.
        /// </summary>
        private bool _filterListOpen;
        private bool _sortingListOpen;

        private MenuBase _menuBase;
        private UINavigationFocus _returnFocus;

        /// <summary>
        /// Index into _sorterUIs of the sorter currently picked by the up/down cycle; OnSortUp and
        /// OnSortDown step from it.
        /// </summary>
        private int _sortCycleIndex;
        private bool _isOpen;

        public bool IsOpen { get { return _filterListOpen || _sortingListOpen; } }
        public bool SortingListOpen { get { return _sortingListOpen; } }

        /// <summary>
        /// Raised both when Open runs and when the panel switches to the sorting view.
        /// </summary>
        public Action OnOpenFilters;
        public Action OnCloseFilters;

        /// <summary>
        /// Wires every header button that is assigned, then hides the panel until Open is called.
        /// </summary>
        private void Awake()
        {
            // Part 1: Buttons

            if ( _buttonReset )
            {
                _buttonReset.SetListener(OnReset);
            }
            
            if ( _buttonOpenFilters )
            {
                _buttonOpenFilters.SetListener(OnToggleFilter);
            }
            

            if ( _buttonOpenSorting )
            {
                _buttonOpenSorting.SetListener(OnToggleSorting);
            }
            if ( _buttonSortUp )
            {
                _buttonSortUp.SetListener(OnSortUp);
            }
            if ( _buttonSortDown )
            {
                _buttonSortDown.SetListener(OnSortDown);
            }

            // Part 2: UI

            gameObject.SetActive(false);

            // Starts the animator in its closed pose so that the first Open plays the opening
            // transition.
            _animator.SetBool(CLOSED_PARAM, true);
        }

        /// <summary>
        /// The menu and focus passed in are kept for UpdateInput, which does nothing without a
        /// menu, and for GetFocus, which returns the stored focus.
        /// </summary>
        public void Open(MenuBase menuBase, UINavigationFocus returnFocus)
        {
            _menuBase = menuBase;
            _returnFocus = returnFocus;

            gameObject.SetActive(true);

            _filterListOpen = true;
            _sortingListOpen = false;

            // SetFiltersVisible works out a collapse state, but SetCollapsed(false) further down
            // replaces it, so the filter list always opens expanded.
            SetFiltersVisible(_filterListOpen);

            _animator.SetBool(CLOSED_PARAM, false);

            // Creates new row objects on every call; Close and ClearFilterList destroy the rows
            // made here.
            PopulateSubFilters();
            UpdateResetIconState();

            // Prompts are shown only for a gamepad, based on the device active when the panel
            // opens.
            SetGamepadPrompts(MenuController.Instance.CurrentInputDevice is InputDeviceGamepad);
            SetCollapsed(false);
            _buttonOpenFilters.CanvasGroup.alpha = 1.0f;

            if (_buttonReset)
                _buttonReset.CanvasGroup.alpha = 1.0f;

            for (int i = 0; i < _imagesWhenOpen.Length; i++)
            {
                _imagesWhenOpen[i].enabled = true;
            }
            for (int i = 0; i < _imagesWhenClosed.Length; i++)
            {
                _imagesWhenClosed[i].enabled = false;
            }

            OnOpenFilters?.Invoke();

            GamepadGuideManager.Instance.UpdateGamepadGuide();
        }

        /// <summary>
        /// Destroying the rows here means the next Open rebuilds them from the sort filter's
        /// current state.
        /// </summary>
        public void Close()
        {
            gameObject.SetActive(false);
            _filterListOpen = false;
            _sortingListOpen = false;
            _animator.SetBool(CLOSED_PARAM, true);
            ClearFilterList();

            for(int i = 0; i < _imagesWhenOpen.Length; i++)
            {
                _imagesWhenOpen[i].enabled = false;
            }
            for (int i = 0; i < _imagesWhenClosed.Length; i++)
            {
                _imagesWhenClosed[i].enabled = true;
            }

            OnCloseFilters?.Invoke();

            GamepadGuideManager.Instance.UpdateGamepadGuide();
        }

        /// <summary>
        /// Must run before Open. It stores the shared filter, counts the usable sorters, and pushes
        /// the configured sorter defaults into the filter.
        /// </summary>
        public void Initialise( HubMenuListSortFilter sortFilter )
        {
            _sortFilter = sortFilter;

            // Only the final entry of _itemSorters is tested below, so a "resonance" sorter at any
            // other position stays counted.
            _currentNumUsableItemSorters = _itemSorters.Length;

            // Exclude Resonance if RTX is active.
            if (_itemSorters.Length > 0
                && _itemSorters[_itemSorters.Length - 1].Key == "resonance"
                && PlatformManager.AuthService.AllPlayerEntitlementIds.Contains(_itemSorters[_itemSorters.Length - 1].RequiredEntitlement))
                _currentNumUsableItemSorters--;

            // First pass: passes the extra true argument to each configured inversion, enable and
            // disable call.
            for (int i = 0; i < _itemSorters.Length; i++)
            {
                ItemListSorter sorter = _itemSorters[i];

                if ( sorter.Invert )
                    _sortFilter.SetItemSorter(sorter.Key, SortFilter.Inverted, true);

                if ( sorter.Enable )
                    _sortFilter.EnableSorter(sorter.Key, Logic.And, true);

                if ( sorter.DisableOnInit )
                    _sortFilter.DisableSorter(sorter.Key, true);
            }

            // Second pass repeats enable and disable without that argument. The cycle index ends
            // on the last sorter flagged Enable or DisableOnInit; for [A enabled, B, C
            // disabled-on-init] it ends at 2.
            for ( int i = 0; i < _itemSorters.Length; i++ )
            {
                ItemListSorter sorter = _itemSorters[i];

                if ( sorter.Enable )
                {
                    _sortFilter.EnableSorter( sorter.Key );
                    _sortCycleIndex = i;
                }

                if ( sorter.DisableOnInit )
                {
                    _sortFilter.DisableSorter(sorter.Key);
                    _sortCycleIndex = i;
                }
            }


            // Reads the first sorter data entry unconditionally, so the filter must have at least
            // one; if that entry is the RTX-usable type, its Used flag is reset.
            if ( _sortFilter._itemSorterData[0] is ItemSorterRTXUsable )
            {
                ((ItemSorterRTXUsable)(_sortFilter._itemSorterData[0])).Used = false;
            }

            UpdateResetIconState();
        }

        /// <summary>
        /// Applies one visibility to every assigned prompt, including the sorting and reset
        /// prompts.
        /// </summary>
        public void SetGamepadPrompts( bool set )
        {
            for(int i = 0; i < _inputPrompts.Length; i++ )
            {
                _inputPrompts[i].Show(set);
            }
            _sortingPrompt.Show(set);
            _resetPrompt.Show(set);
        }
        #region Filters

        /// <summary>
        /// Callers force the collapsed state here; the header controls are rebuilt right away to
        /// match it.
        /// </summary>
        public void SetCollapsed(bool bCollapsed)
        {
            _bIsCollapsed = bCollapsed;
            UpdateItemSorterHeaderButtons();
        }
        /// <summary>
        /// Treats the panel as having sort content when filter rows exist. When collapsed, it shows
        /// the up/down buttons off mobile. The sorting button is handled only when the down button
        /// is missing or the device is mobile; on mobile it is labelled with the current cycle
        /// sorter, so _sortCycleIndex must be a valid index into _sorterUIs.
        /// </summary>
        private void UpdateItemSorterHeaderButtons()
        {
            bool bOnNonMobile = !(MenuController.Instance.CurrentInputDevice is InputDeviceMobile);
            bool sortingActive = _filterUIs != null && _filterUIs.Count > 0;
            if (sortingActive && _bIsCollapsed)
            {
                //Keep Up / Down on PC / Console
                if (_buttonSortUp && bOnNonMobile)
                {
                    _buttonSortUp.gameObject.SetActive(sortingActive);
                }
                if (_buttonSortDown && bOnNonMobile)
                {
                    _buttonSortDown.gameObject.SetActive(sortingActive);
                }
                //Activate Sorting Button
                else if (_buttonOpenSorting)
                {
                    if (MenuController.Instance.CurrentInputDevice is InputDeviceMobile)
                    {
                        _buttonOpenSorting.ResetState();
                        _buttonOpenSorting.Set(_sorterUIs[_sortCycleIndex].Sorter.NiceName, false);
                        _buttonOpenSorting.gameObject.SetActive(true);
                    }
                    else
                    {
                        _buttonOpenSorting.Set("Sorting", false);
                        _buttonOpenSorting.gameObject.SetActive(true);
                    }
                }
            }
            else
            {
                //Keep Up / Down on PC / Console
                if (_buttonSortUp && bOnNonMobile)
                {
                    _buttonSortUp.gameObject.SetActive(false);
                }
                if (_buttonSortDown && bOnNonMobile)
                {
                    _buttonSortDown.gameObject.SetActive(false);
                }
                //Activate Sorting Button
                else if (_buttonOpenSorting)
                {
                    _buttonOpenSorting.gameObject.SetActive(false);
                }
            }
        }

        /// <summary>
        /// Detaches only the three sort header buttons wired in Awake; the reset and filter buttons
        /// keep their handlers.
        /// </summary>
        private void RemoveItemSorterHeaderButtonListeners()
        {
            if ( _buttonOpenSorting )
            {
                _buttonOpenSorting.SetListener(null);
            }
            if ( _buttonSortUp )
            {
                _buttonSortUp.SetListener(null);
            }
            if ( _buttonSortDown )
            {
                _buttonSortDown.SetListener(null); 
            }
        }

        /// <summary>
        /// The visible argument is not read. Collapse depends only on the device: on mobile, 5
        /// usable sorters against a limit of 3 collapses; on other devices it never collapses.
        /// </summary>
        private void SetFiltersVisible( bool visible ) //Filter only, plus collapsed version
        {
            bool isMobile = MenuController.Instance.CurrentInputDevice is InputDeviceMobile;

            _bIsCollapsed = isMobile ? _currentNumUsableItemSorters > numItemSortersCollapsed : false;

            UpdateItemSorterHeaderButtons();
        }

        private void OnReset()
        {
            SetFiltersCycleCollapsed();
            // Uses the same _sorterUIs[_sortCycleIndex] lookup as the header; with no sorter rows
            // the sorting button keeps its text and the reset still runs.
            if (_sorterUIs != null && _sorterUIs.Count > 0)
                _buttonOpenSorting.Set(_sorterUIs[_sortCycleIndex].Sorter.NiceName, false);
            // Recomputes the filter and the reset icon before the header is rebuilt and the reset
            // events fire, so listeners see the reset state.
            RefreshState();
            UpdateItemSorterHeaderButtons();
            OnFilterResetEvent?.Invoke();
            OnSortFilterResetEvent?.Invoke();
        }

        /// <summary>
        /// Clears any existing rows before Open, because PopulateSubFilters only appends rows.
        /// </summary>
        private void OnToggleFilter()
        {
            if( _filterListOpen == false )
            {
                ClearFilterList();
                Open(_menuBase, _returnFocus);

                if ( _sortingListOpen )
                {
                    SetFiltersCycleCollapsed();
                }
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// Reuses the row lists across opens, creating them once with the filter's sizes as initial
        /// capacity.
        /// </summary>
        private void PopulateSubFilters()
        {
            if (_filterUIs == null)
            {
                _filterUIs = new List<HubMenuListFilterItemUI>( _sortFilter._subFilters.Length );
            }
            if (_sorterUIs == null)
            {
                _sorterUIs = new List<HubMenuListSorterItemUI>( _sortFilter._itemSorterData.Length );
            }

            for( int i = 0;
                i < _sortFilter._subFilters.Length;
                i++)
            {
                HubMenuListFilterItemUI newFilter = Instantiate(_prefabFilterItem, _rootSubFilterList, false);

                ItemsListFilterBase subFilter = _sortFilter._subFilters[i];

                // Each sub-filter row's callback writes its enable state to the shared filter and
                // then refreshes, so the items and reset button follow every toggle.
                newFilter.Set( subFilter, _sortFilter.SubFiltersEnabled[i], (enable) =>
                {
                    _sortFilter.SetSubFilter( subFilter, enable );
                    RefreshState();
                    UpdateItemSorterHeaderButtons();
                });

                newFilter.RegisterFocusListener(this);
                _filterUIs.Add(newFilter);

                // A sub-filter with sort dependencies gets a sorter row, placed right after its
                // own row, for each available sorter whose key it lists.
                if (subFilter is ISortDependency subFilterSortDependency)
                {
                    int index = 0;
                    foreach (ItemListSorter sorter in _sortFilter.AvailableSorter)
                    {
                        if (subFilterSortDependency.DependentSorterKeys.Contains(sorter.Key))
                        {
                            //Build the sorter item ui
                            HubMenuListSorterItemUI newSorter = Instantiate(_prefabSorterItem,
                                                                                _rootSubFilterList,
                                                                                false);

                            // Copied because index is declared outside the loop: without the copy
                            // every delegate would see its final value, the sorter count, and
                            // index past the end of _itemSorterData.
                            int buttonIndex = index;
                            newSorter.Set(sorter, _sortFilter._itemSorterData[buttonIndex].Active,
                                delegate
                                {
                                    _sortFilter._itemSorterData[buttonIndex].Active = !_sortFilter._itemSorterData[buttonIndex].Active;
                                    newSorter.SetActiveState(_sortFilter._itemSorterData[buttonIndex].Active);
                                    RefreshState();
                                    UpdateItemSorterHeaderButtons();
                                }
                            );

                            newSorter.RegisterFocusListener(this);

                            if (!_sorterUIs.Contains(newSorter))
                                _sorterUIs.Add(newSorter);
                        }

                        ++index;
                    }

                    //Force sorters to update

                    RefreshState();
                    UpdateItemSorterHeaderButtons();
                }
            }
        }

        /// <summary>
        /// Destroys the row objects and empties the lists, keeping the list instances so the next
        /// populate can reuse them.
        /// </summary>
        private void ClearFilterList()
        {
            if ( _filterUIs != null )
            {
                for( int i = 0; i < _filterUIs.Count; i++ )
                {
                    if ( _filterUIs[i] )
                        Destroy( _filterUIs[i].gameObject );
                }

                _filterUIs.Clear();
            }

            if( _sorterUIs != null )
            {
                for( int i = 0; i < _sorterUIs.Count; i++ )
                {
                    Destroy(_sorterUIs[i].gameObject);
                }
                _sorterUIs.Clear();
            }
        }
        #endregion

        #region Sorting
        /// <summary>
        /// Opening the sorting view still raises OnOpenFilters. Closing it refreshes state first,
        /// so the last sorter change is applied before the rows are destroyed.
        /// </summary>
        private void OnToggleSorting()
        {
            if ( _sortingListOpen == false )
            {
                _filterListOpen = false;
                _sortingListOpen = true;

                SetFiltersVisible( false );

                OnOpenFilters?.Invoke();
            }
            else
            {
                RefreshState();
                UpdateItemSorterHeaderButtons();
                Close();
            }
        }

        /// <summary>
        /// Builds one row per usable sorter. AvailableSorter and _itemSorterData must hold at least
        /// _currentNumUsableItemSorters entries, so an excluded final sorter gets no row.
        /// </summary>
        private void PopulateSortFilters()
        {
            RefreshState();

            if ( _sorterUIs == null )
            {
                _sorterUIs = new List<HubMenuListSorterItemUI>( _sortFilter.AvailableSorter.Length );
            }

            for ( int i = 0;
                i < _currentNumUsableItemSorters;
                i++ )
            {
                //Build the sorter item ui
                HubMenuListSorterItemUI newSorter = Instantiate( _prefabSorterItem,
                                                                    _rootSubFilterList,
                                                                    false);

                int buttonIndex = i;
                newSorter.Set( _sortFilter.AvailableSorter[buttonIndex], _sortFilter._itemSorterData[buttonIndex].Active,
                    delegate
                    {
                        _sortFilter._itemSorterData[buttonIndex].Active = !_sortFilter._itemSorterData[buttonIndex].Active;
                        newSorter.SetActiveState( _sortFilter._itemSorterData[buttonIndex].Active );
                        RefreshState();

                        // After a toggle, finds the first cached row with the same key. If that
                        // row sits under the shared root at a different position than this one, it
                        // is given the same active state.
                        for( int sortingUICacheIndex = 0;
                            sortingUICacheIndex < _sorterUIs.Count; 
                            sortingUICacheIndex++ )
                        {
                            if( _sorterUIs[sortingUICacheIndex].Sorter.Key == _sortFilter.AvailableSorter[buttonIndex].Key )
                            {
                                if ( _sorterUIs[sortingUICacheIndex].transform.parent == _rootSubFilterList && sortingUICacheIndex != buttonIndex )
                                    _sorterUIs[sortingUICacheIndex].SetActiveState( _sortFilter._itemSorterData[buttonIndex].Active );
                                break;
                            }
                        }
                        UpdateItemSorterHeaderButtons();
                    }
                );

                newSorter.RegisterFocusListener(this);

                if ( _sorterUIs.Contains( newSorter ) == false )
                    _sorterUIs.Add( newSorter );
            }

            UpdateItemSorterHeaderButtons();
        }

        /// <summary>
        /// In the collapsed sorting view a header click picks that sorter for the cycle, in its
        /// inverted or normal direction. Otherwise it flips the sorter's active flag, skipping
        /// indices past the row count.
        /// </summary>
        private void OnHeaderClicked(int index)
        {
            bool sortingActive = _filterUIs != null && _filterUIs.Count > 0;
            _buttonOpenSorting.gameObject.SetActive(sortingActive);

            if (!_filterListOpen && _bIsCollapsed)
            {
                _buttonOpenSorting.Set(_sorterUIs[index].Sorter.NiceName, false);
                _buttonOpenSorting.gameObject.SetActive(true);
                if (_sorterUIs[index].Sorter.Invert)
                    SetItemSorterCycleState(index, SortFilter.Inverted);
                else
                    SetItemSorterCycleState(index, SortFilter.Normal);
            }
            else
            {
                if (index < _sorterUIs.Count)
                {
                    bool active = !_sortFilter._itemSorterData[index].Active;

                    _sortFilter._itemSorterData[index].Active = active;

                    _sorterUIs[index].SetActiveState(active);
                    RefreshState();
                    UpdateItemSorterHeaderButtons();
                }
            }
        }

        /// <summary>
        /// Up steps backwards and wraps to the last row, so from index 0 it goes to Count - 1.
        /// Like OnSortDown, it does nothing while there are no sorter rows.
        /// </summary>
        private void OnSortUp()
        {
            //Only decrement if above minimum, as left = decrement
            if (_sorterUIs != null && _sorterUIs.Count > 0)
            if (_sortCycleIndex > 0)
            {
                // Neither if has braces, so the outer row-count guard covers this whole inner
                // if/else, and an empty row list does nothing.
                if (_sorterUIs[_sortCycleIndex-1].Sorter.Invert)
                    SetItemSorterCycleState(_sortCycleIndex-1, SortFilter.Inverted);
                else
                    SetItemSorterCycleState(_sortCycleIndex-1, SortFilter.Normal);
            //Otherwise, this.  We're if/elsing instead of limiting the value.
            //  This way, when we hit max, we loop and get the min, and vice versa
            }
            else
            {
                if (_sorterUIs[_sorterUIs.Count-1].Sorter.Invert)
                    SetItemSorterCycleState(_sorterUIs.Count - 1, SortFilter.Inverted);
                else
                    SetItemSorterCycleState(_sorterUIs.Count - 1, SortFilter.Normal);
            }
        }

        /// <summary>
        /// Steps forward through the rows and wraps to the first one: with 4 rows and the cycle at
        /// 3 it selects 0.
        /// </summary>
        private void OnSortDown()
        {
            //Only increment if below our max (array size -1), as right = increment
            if (_sorterUIs != null && _sorterUIs.Count > 0)
            if (_sortCycleIndex < _sorterUIs.Count -1)
            {
                if (_sorterUIs[_sortCycleIndex+1].Sorter.Invert)
                    SetItemSorterCycleState(_sortCycleIndex+1, SortFilter.Inverted);
                else
                    SetItemSorterCycleState(_sortCycleIndex+1, SortFilter.Normal);
            }
            //Otherwise, this.  We're if/elsing instead of limiting the value.
            //  This way, when we hit max, we loop and get the min, and vice versa
            else
            {
                if (_sorterUIs[0].Sorter.Invert)
                    SetItemSorterCycleState(0, SortFilter.Inverted);
                else
                    SetItemSorterCycleState(0, SortFilter.Normal);
            }
        }
        #endregion

        /// <summary>
        /// Order matters: the filter is refreshed before the reset icon reads its sorter data, and
        /// SortFilterChanged fires last so listeners see the updated state.
        /// </summary>
        private void RefreshState()
        {
            _sortFilter.RefreshState();
            UpdateResetIconState();
            SortFilterChanged?.Invoke();
        }

        /// <summary>
        /// The panel is at its defaults when every sorter it checks has Active equal to whether
        /// some configured entry with the same key is flagged Enable. Sorters whose RequiredDlc
        /// does not parse or is not installed are skipped. For example, configured A enabled and B
        /// not: activating B makes B differ, so reset is shown. With no filter yet, nothing
        /// changes.
        /// </summary>
        private void UpdateResetIconState()
        {
            bool isDefaultState = true;

            if ( _sortFilter != null )
            {
                for( int i = 0; i < _sortFilter.AvailableSorter.Length; i++ )
                {
                    if ( !string.IsNullOrEmpty( _sortFilter.AvailableSorter[i].RequiredDlc ) && 
                        !(Enum.TryParse(_sortFilter.AvailableSorter[i].RequiredDlc, true, out BELLENO.Core.DLCName requiredDlc) && DLCManager.IsDLCInstalled(requiredDlc)) )
                    {
                        continue;
                    }

                    bool expectedState = false;

                    for( int j = 0; j < _itemSorters.Length; j++ )
                    {
                        if( _itemSorters[j].Key == _sortFilter.AvailableSorter[i].Key )
                        {
                            if ( _itemSorters[j].Enable )
                            {
                                expectedState = true;
                                break;
                            }
                        }
                    }

                    if( _sortFilter._itemSorterData[i].Active != expectedState )
                    {
                        isDefaultState = false;
                        break;
                    }
                }

                if( isDefaultState )
                {
                    _buttonReset.gameObject.SetActive(false);
                    _resetPrompt.gameObject.SetActive(false);
                }
                else
                { 
                    _buttonReset.gameObject.SetActive(true);
                    _resetPrompt.gameObject.SetActive(true);
                }
            }
        }

        /// <summary>
        /// Returns the focus stored by Open if there is one, otherwise the highest context focus of
        /// the current menu element.
        /// </summary>
        public UINavigationFocus GetFocus()
        {
            if ( _returnFocus )
                return _returnFocus;

            return MenuController.Instance.GetHighestContextFocus( MenuController.Instance.CurrentMenuElement );
        }

        /// <summary>
        /// Right is checked before Left, so only one step happens per frame. The Down reset is
        /// checked separately, only when the view is not collapsed, and runs only for
        /// keyboard/mouse or gamepad.
        /// </summary>
        public void UpdateInput()
        {
            if (_menuBase && MenuController.Instance.NavigationState != NavigationState.NAVIGATING_UI )
            {
                if (_sortingListOpen && ( MenuController.Instance.CurrentInputDevice is InputDeviceKeyboardMouse || MenuController.Instance.CurrentInputDevice is InputDeviceGamepad ) )
                {
                    if (InputHelper.Instance.BindingBegan(InputControls.Generic_Right))
                    {
                        OnSortDown();
                    }
                    else if (InputHelper.Instance.BindingBegan(InputControls.Generic_Left))
                    {
                        OnSortUp();

                    }
                    if (!_bIsCollapsed)
                    {
                        if (InputHelper.Instance.BindingBegan(InputControls.Generic_Down))
                        {
                            OnReset();
                        }
                    }
                }
            }
        }
    }
}
