/*
 * Abstract base for a hub submenu that lists items in a scroll view and narrows them with category
 * tabs, filter tabs and a search field. A subclass fills _data in its RefreshData override, and
 * the scroll view reads that list back through GetItemDataCount, GetItemData and GetItemPrefab.
 * Choosing a filter sets the shared _sortFilter, and typing in the search box updates its name
 * filter. Both then rebuild the list and set _resetFocus. OpenMenu(entity) dereferences
 * _sortFilter without a check, so SelectFilter must have assigned it first. Closing removes the
 * menu from the HUD and runs a one-shot callback.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core.Entities;
using static BELLENO.Core.Platform;
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

namespace JALTETOR
{
    public abstract partial class HubMenuSubMenu : AnimatedMenuBase, IScrollViewContentDataProvider
    {
        /// <summary>
        /// Links a category filter to the sidebar tab selected by default and the filter tabs
        /// enabled for it. FindSidebarFilterData looks entries up by the CategoryFilter reference.
        /// </summary>
        [Serializable]
        public class SideBarFilterData
        {
            public UITab DefaultSelectedTab;
            public HubMenuListSortFilter CategoryFilter;
            public UITab[] EnabledFilterTabs;
        }

        [SerializeField] protected ScrollViewContent _scrollViewContent;
        [SerializeField] private ScrollViewItem _prefabListItem;
        [SerializeField] protected HubMenuListSortFilterUI _sortFilterUI;
        [SerializeField] protected TMP_Text _textCategory;
        [SerializeField] private TMP_Text _textFilter;
        [SerializeField] private UITab _categoryDefault;
        [SerializeField] private UITab[] _categoryTabs;
        [SerializeField] protected UITab _filterDefault;
        [SerializeField] protected UITab[] _filterTabs;
        /// <summary>
        /// Searched in order by FindSidebarFilterData. The first entry whose CategoryFilter matches
        /// wins.
        /// </summary>
        [SerializeField] private SideBarFilterData[] SideBarFilterDataList;
        [SerializeField] private TMP_InputField _inputSearch;
        [SerializeField] private UIButton _buttonClearSearch;
        [SerializeField] protected GameObject _noItemsText;
        [SerializeField] protected HubMenuInputPrompt _inputPrompt;
        [SerializeField] protected List<HubMenuInputPrompt.PromptData> _promptData;
        [SerializeField] private UIButton _buttonBack;

        /// <summary>
        /// Current sort and filter state shared by search, filter selection and every refresh path.
        /// It stays null until SelectFilter assigns it from _sortFilterUI.
        /// </summary>
        protected HubMenuListSortFilter _sortFilter;
        protected ManagedEntity _selectedEntity;
        protected ScrollViewItem.IData _focusedButtonData;
        protected HubMenuScrollViewItemUI _focusedButtonItemUI;
        /// <summary>
        /// Item list the scroll view indexes into. The data-provider methods read it without a null
        /// check, so RefreshData must fill it before the view asks.
        /// </summary>
        protected List<ScrollViewItem.IData> _data;
        private UITab _currentCategoryTab;
        private UITab _currentFilterTab;
        /// <summary>
        /// Tracks whether the search field holds selection. It is set only by the field's select
        /// and deselect listeners, so it can become true only when _inputSearch exists.
        /// </summary>
        private bool _inputSearchSelected;
        protected bool _resetFocus = false;
        protected bool _setFocusToStart;
        private HUDManager _hudManager;
        /// <summary>
        /// Looked up afresh on each access, so it always reflects the navigation manager's current
        /// focus set.
        /// </summary>
        private UINavigationFocusSet _currentFocus => UINavigationManager.Instance.UiFocusSet;
        /// <summary>
        /// When set, SelectFilter only takes _sortFilterUI's current sort filter if this UI is that
        /// component's current filter UI.
        /// </summary>
        protected HubMenuListSortFilterUI _activeFilterUI;

        public UITab[] CategoryTabs
        {
            get
            {
                return _categoryTabs;
            }
        }

        public UITab[] FilterTabs
        {
            get
            {
                return _filterTabs;
            }
        }

        public List<ScrollViewItem.IData> Data
        {
            get
            {
                return _data;
            }
        }

        public ScrollViewContent ScrollViewContent
        {
            get
            {
                return _scrollViewContent;
            }
        }

        protected UITab CurrentCategoryTab
        {
            get
            {
                return _currentCategoryTab;
            }
        }

        public abstract HubMenuUI.ESubMenu Type { get; }

        protected abstract void OnItemClicked(ScrollViewItem.IData dataIn);

        protected abstract void OnItemSecondaryClicked(ScrollViewItem.IData dataIn);

        protected abstract string ScrollViewItemTag { get; }

        public bool IsWorldCursorUI { get { return false; } }

        protected override bool CloseOnBackPressed
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Listeners are added only for the optional search field and clear button that are
        /// assigned. OnDestroy removes the same set.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();

            if (_inputSearch != null)
            {
                _inputSearch.onSelect.AddListener(OnSearchSelected);
                _inputSearch.onDeselect.AddListener(OnSearchDeselected);
                _inputSearch.onValueChanged.AddListener(OnSearchChanged);
            }

            if (_buttonClearSearch != null)
            {
                _buttonClearSearch.onClick.AddListener(OnClearSearch);
            }

            if (_buttonBack != null)
            {
                _buttonBack.interactable = true;
            }

            _hudManager = HUDManager.Instance;
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            if (_inputSearch != null)
            {
                _inputSearch.onSelect.RemoveListener(OnSearchSelected);
                _inputSearch.onDeselect.RemoveListener(OnSearchDeselected);
                _inputSearch.onValueChanged.RemoveListener(OnSearchChanged);
            }

            if (_buttonClearSearch != null)
            {
                _buttonClearSearch.onClick.RemoveListener(OnClearSearch);
            }
        }

        private void OnSearchSelected(string value)
        {
            _inputSearchSelected = true;
        }

        private void OnSearchDeselected(string value)
        {
            _inputSearchSelected = false;
        }

        /// <summary>
        /// Clears the name filter, empties the field and then refreshes. The explicit
        /// OnSearchChanged call makes the list update even if the field was already empty and so
        /// raised no change event.
        /// </summary>
        private void OnClearSearch()
        {
            if (_sortFilter != null)
            {
                _sortFilter.OnNameChanged(string.Empty);
                if (_inputSearch != null)
                {
                    _inputSearch.text = string.Empty;
                }
                OnSearchChanged(string.Empty);
            }
        }

        /// <summary>
        /// Does nothing before a sort filter exists. Otherwise the new text goes into the name
        /// filter, the data is refreshed, and then a full rebuild runs through OnSortFilterChanged.
        /// </summary>
        private void OnSearchChanged(string value)
        {
            if (_sortFilter != null)
            {
                _sortFilter.OnNameChanged(value);
                RefreshData(_sortFilter);
                OnSortFilterChanged();
            }
        }

        /// <summary>
        /// Setup re-reads filter data for the entity's tag, then any old search text is cleared. By
        /// default the default category tab is selected; subclasses that return false from
        /// ShouldSetDefaultCategoryOnOpen keep the current tab. SelectCategory ignores a tab that
        /// is already current, but _resetFocus is still set either way.
        /// </summary>
        public virtual void OpenMenu(ManagedEntity selectedEntity)
        {
            _selectedEntity = selectedEntity;

            Setup();

            _sortFilter.OnNameChanged(string.Empty);

            if (ShouldSetDefaultCategoryOnOpen())
            {
                if (_categoryDefault != null)
                {
                    SelectCategory(_categoryDefault);
                    _resetFocus = true;
                }
            }
            else
            {
                if (_currentCategoryTab != null)
                {
                    SelectCategory(_currentCategoryTab);
                    _resetFocus = true;
                }
            }
        }

        private void SnapVirtualCursor()
        {
            if ((UINavigationManager.Instance != null) && (UINavigationManager.Instance.VirtualCursor != null))
            {
                UINavigationManager.Instance.VirtualCursor.JumpToCurrentFocus();
            }
        }

        /// <summary>
        /// Events are unregistered and _sortFilterUI is told to stop refreshing before the base
        /// teardown runs.
        /// </summary>
        public override void Destroy()
        {
            UnregisterEvents();

            _sortFilterUI.KeepRefreshing = false;
            
            base.Destroy();
        }

        protected virtual void RegisterEvents()
        {
            CustomiseSideBarTabsShowHide();
        }

        /// <summary>
        /// A null entity sets up filter data with an empty tag.
        /// </summary>
        public virtual void Setup()
        {
            _sortFilterUI.SetupFilterDataByEntityTag(_selectedEntity != null ? _selectedEntity.Tag : string.Empty);
        }

        protected virtual void OnCloseFilters()
        {
        }

        protected virtual void OnOpenFilters()
        {
        }

        protected virtual void UnregisterEvents()
        {
        }

        /// <summary>
        /// Shows or hides every configured prompt. It also switches the focus highlight of the
        /// focused list item on or off to match.
        /// </summary>
        protected void SetPromptDataPrompts(bool enable)
        {
            if (_promptData != null)
            {
                for (int it = 0; it < _promptData.Count; ++it)
                {
                    _promptData[it].IsShown = enable;
                }
            }

            if (_focusedButtonItemUI != null)
            {
                _focusedButtonItemUI.SetIsFocused(enable);
            }
        }

        /// <summary>
        /// Filter data is set up again from the stored entity before RegisterEvents, so sidebar
        /// customisation sees the current filters.
        /// </summary>
        public override void OpenMenu()
        {
            base.OpenMenu();

            _sortFilterUI.SetupFilterDataByEntityTag(_selectedEntity != null ? _selectedEntity.Tag : string.Empty);

            RegisterEvents();
        }

        /// <summary>
        /// Removes the menu from the HUD without calling the base close. It then hides the input
        /// prompt, passing on skipCancelPrompt.
        /// </summary>
        public void CloseMenu(bool skipCancelPrompt)
        {
            CloseMenuInner();
            if (_inputPrompt != null)
                _inputPrompt.Hide(skipCancelPrompt);
        }

        /// <summary>
        /// Lets the radial menu auto-remove again and takes this element off the HUD. The HUD step
        /// is skipped while _hudManager is null, as SetFocus leaves it after focus is lost.
        /// </summary>
        private void CloseMenuInner()
        {
            if (UIRadialMenu.Instance != null) UIRadialMenu.Instance.DisableAutoRemove = false;
            if (_hudManager != null) _hudManager.RemoveElement(this);
        }

        /// <summary>
        /// The callback is copied and the field is cleared before invoking. So it runs at most once
        /// per SetVisible call, and a callback that registers a new one through SetVisible is not
        /// wiped.
        /// </summary>
        public override void CloseMenu([System.Runtime.InteropServices.Optional] IHUDElement requestFrom)
        {
            CloseMenuInner();
            base.CloseMenu(requestFrom);
            Action<IHUDElement> onClosed = _onClosed;
            _onClosed = null;
            onClosed?.Invoke(requestFrom);
        }

        /// <summary>
        /// The panel of the hub tab that opens this submenu.
        /// </summary>
        [SerializeField] private SelectableButton _selectablePanel;

        public SelectableButton SelectablePanel => _selectablePanel;

        private Action<IHUDElement> _onClosed;

        /// <summary>
        /// Shows or hides the submenu; onClosed runs once when it is next closed.
        /// </summary>
        public void SetVisible(bool visible, bool animate, Action<IHUDElement> onClosed)
        {
            _onClosed = onClosed;
            SetVisible(visible);
        }

        protected override void OnDisable()
        {
            UnregisterEvents();
        }

        /// <summary>
        /// The default just refreshes data. Subclasses that rebuild item objects override this and
        /// are reached by RefreshContent, RebuildContent and OnSortFilterChanged.
        /// </summary>
        protected virtual void RebuildItemsAndRefreshData(HubMenuListSortFilter sortFilter)
        {
            RefreshData(sortFilter);
        }

        protected virtual void RefreshData(HubMenuListSortFilter sortFilter)
        {
        }

        /// <summary>
        /// Scroll view focus is updated every frame after the base update.
        /// </summary>
        protected override void Update()
        {
            base.Update();

            GetScrollView().UpdateFocus();
        }

        /// <summary>
        /// Each of these handlers ignores its arguments and does a full rebuild through
        /// RefreshContent.
        /// </summary>
        private void OnAddItemDefinition(long id)
        {
            RefreshContent();
        }

        private void OnItemUnlocked(long id, IUnlockable.EType type, int kudosh)
        {
            RefreshContent();
        }

        private void OnKudoshAwarded(int amount)
        {
            RefreshContent();
        }

        private void OnBalanceUpdated(long balance)
        {
            RefreshContent();
        }

        /// <summary>
        /// Returns 0 when no tab is current or no tab array exists. It returns -1 when the current
        /// tab is not in CategoryTabs.
        /// </summary>
        public int GetCurrentCategoryIndex()
        {
            if (_currentCategoryTab == null)
                return 0;
            if (CategoryTabs == null)
                return 0;

            return Array.IndexOf(CategoryTabs, _currentCategoryTab);
        }

        /// <summary>
        /// A null tab or the tab already current is ignored, so filter visibility is recomputed
        /// only on a real change.
        /// </summary>
        public virtual void SelectCategory(UITab categoryTab)
        {
            if (categoryTab == null)
                return;
            if(categoryTab == _currentCategoryTab)
                return;

            _currentCategoryTab = categoryTab;
            UpdateFilterVisibility();
        }

        /// <summary>
        /// _sortFilter is replaced from _sortFilterUI unless an active filter UI is set and differs
        /// from _sortFilterUI's current one. In that case the old sort filter stays.
        /// OnSortFilterChanged runs in every non-null case.
        /// </summary>
        public virtual void SelectFilter(UITab filterTab)
        {
            if (filterTab == null)
                return;

            _currentFilterTab = filterTab;

            if (_activeFilterUI != null)
            {
                if (_activeFilterUI == _sortFilterUI.CurrentFilterUI)
                {
                    _sortFilter = this._sortFilterUI.CurrentSortFilter;
                }
            }
            else
            {
                _sortFilter = this._sortFilterUI.CurrentSortFilter;
            }

            OnSortFilterChanged();
        }

        /// <summary>
        /// A full rebuild runs before _resetFocus is raised, so the focus reset applies to the new
        /// items.
        /// </summary>
        protected virtual void OnSortFilterChanged()
        {
            RebuildItemsAndRefreshData(_sortFilter);

            _resetFocus = true;
        }

        public void RebuildContent()
        {
            RebuildItemsAndRefreshData(_sortFilter);
        }

        /// <summary>
        /// Skipped entirely while a hot swap is pending. With dataOnly true only RefreshData runs;
        /// otherwise items are rebuilt as well.
        /// </summary>
        public void RefreshContent(bool dataOnly = false)
        {
            if (HotSwapHelper.Pending) return;

            if (dataOnly)
                RefreshData(_sortFilter);
            else
                RebuildItemsAndRefreshData(_sortFilter);
        }

        protected ScrollViewContent GetScrollView()
        {
            return _scrollViewContent;
        }

        /// <summary>
        /// Holding the HUD manager only while focused means CloseMenuInner skips HUD removal once
        /// focus is cleared.
        /// </summary>
        public override void SetFocus(UINavigationFocus focus)
        {
            base.SetFocus(focus);

            if (focus == null)
            {
                _hudManager = null;
            }
            else
            {
                _hudManager = HUDManager.Instance;
            }
        }

        public int GetItemDataCount()
        {
            return _data.Count;
        }

        public virtual ScrollViewItem GetItemPrefab()
        {
            return _prefabListItem;
        }

        public ScrollViewItem.IData GetItemData(int index)
        {
            return _data[index];
        }

        /// <summary>
        /// Each created scroll item receives this menu as its data provider.
        /// </summary>
        public void OnItemCreated(ScrollViewItem item)
        {
            item.Initialize(this);
        }

        protected virtual bool AreSameItem(ScrollViewItem.IData lhs, ScrollViewItem.IData rhs)
        {
            return false; // by default always recreate, final implementations can do something like comparing id
        }

        protected virtual void OnItemRefreshStart()
        {
        }

        protected virtual void OnItemsRefreshed()
        {
        }

        /// <summary>
        /// For each filter tab whose HubMenuListFilterUI has a sort filter, the tab's interactable
        /// and active states follow that filter's isInteractable and isVisible flags. Tabs without
        /// that component or filter are left as they are. Sidebar tabs are then updated for the
        /// current _sortFilter, which may still be null.
        /// </summary>
        protected virtual void UpdateFilterVisibility()
        {
            if (_filterTabs != null)
            {
                for (int it = 0; it < _filterTabs.Length; ++it)
                {
                    UITab tab = _filterTabs[it];
                    if (tab != null)
                    {
                        HubMenuListFilterUI filterUI = tab.GetComponent<HubMenuListFilterUI>();
                        if (filterUI != null)
                        {
                            HubMenuListSortFilter sortFilter = filterUI.SortFilter;
                            if (sortFilter != null)
                            {
                                tab.interactable = sortFilter.isInteractable;
                                tab.gameObject.SetActive(sortFilter.isVisible);
                            }
                        }
                    }
                }
            }

            ShowHideSidebarTabs(_sortFilter);
        }

        protected virtual void ShowHideSidebarTabs(HubMenuListSortFilter sortFilter) { }

        protected virtual void CustomiseSideBarTabsShowHide() { }

        /// <summary>
        /// Compares by reference and returns null when the list is missing or nothing matches.
        /// </summary>
        private SideBarFilterData FindSidebarFilterData(HubMenuListSortFilter sortFilter)
        {
            if (SideBarFilterDataList != null)
            {
                foreach (var data in SideBarFilterDataList)
                {
                    if (data.CategoryFilter == sortFilter)
                    {
                        return data;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Accept while the search field is selected closes its editing. AlternateSecondary opens
        /// the search field only when it is not already focused and navigation is on or inside it.
        /// On the nx platform the system keyboard is used instead. Its result is copied back only
        /// when Show returns true, and setting text raises the field's change event, which
        /// refreshes the list.
        /// </summary>
        public override void UpdateInput()
        {
            base.UpdateInput();

            UINavigationManager manager = UINavigationManager.Instance;
            if (manager != null)
            {
                if (manager.InputDevice.Accept.Pressed())
                {
                    if (_inputSearchSelected)
                    {
                        _inputSearch.DeactivateInputField(true);
                    }
                }

                if (manager.InputDevice.AlternateSecondary.Pressed(2))
                {
                    if (_inputSearch != null)
                    {
                        if (!_inputSearch.isFocused)
                        {
                            if (_inputSearch != null)
                            {
                                if ((_currentFocus.StartsInMenu(_inputSearch.gameObject) || _inputSearch.gameObject == UINavigationManager.Instance.VirtualCursor.CurrentFocus)
                                    && _currentFocus.GetCurrentFocus() != _inputSearch.gameObject)
                                {
                                    if(Settings.PlatformID != PlatformIDs.nx)
                                        _inputSearch.ActivateInputField();
                                    else
                                    {
                                        if (SystemKeyboard.Show(_inputSearch.text, out string str))
                                        {
                                            _inputSearch.text = str;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing for a null button. The first SetButtonStatus argument is always passed as
        /// false.
        /// </summary>
        protected void SetButtonStatus(UIButton button, bool bEnabled, bool bSelected)
        {
            if (button != null)
            {
                button.interactable = bEnabled;
                button.SetButtonStatus(false, bSelected);
            }
        }

        /// <summary>
        /// Differs from GetCategoryTab only by the true argument passed to TLUtils.GetArrayItem.
        /// </summary>
        protected UITab GetCategoryTabWrapped(int index)
        {
            return TLUtils.GetArrayItem(index, _categoryTabs, true);
        }

        protected UITab GetCategoryTab(int index)
        {
            return TLUtils.GetArrayItem(index, _categoryTabs);
        }

        /// <summary>
        /// Steps from the current category index by direction. For example, from index 2 a
        /// direction of -1 asks for index 1.
        /// </summary>
        private void IncrementCategoryTab(int direction)
        {
            SelectCategory(GetCategoryTabWrapped(GetCurrentCategoryIndex() + direction));
        }

        /// <summary>
        /// Steps only among tabs whose sort filter is visible, skipping any that are not
        /// interactable. The index is clamped, not wrapped. With three visible tabs, the current
        /// one at 1 and direction +1, index 2 is chosen if interactable; otherwise the clamp gives
        /// 2 again and the loop stops with no change.
        /// </summary>
        private void IncrementFilterTab(int direction)
        {
            if (_filterTabs == null)
            {
                return;
            }

            // Find the next one that's visible
            List<UITab> temp = new List<UITab>();
            foreach(UITab tab in _filterTabs)
            {
                HubMenuListFilterUI filterUI = tab.GetComponent<HubMenuListFilterUI>();
                if (filterUI != null)
                {
                    HubMenuListSortFilter sortFilter = filterUI.SortFilter;
                    if (sortFilter != null)
                    {
                        if(sortFilter.isVisible)
                            temp.Add(tab);
                    }
                }
            }

            if (temp.Count < 1)
            {
                return;
            }

            // IndexOf gives -1 when the current tab is hidden or unset. A +1 step then starts the
            // search at index 0.
            int filterIndex = temp.IndexOf(_currentFilterTab);
            int startingIndex = filterIndex;
            do
            {
                int nextIndex = Mathf.Clamp(filterIndex + direction, 0, temp.Count - 1);
                if (nextIndex == filterIndex || nextIndex == startingIndex)
                {
                    break;
                }
                filterIndex = nextIndex;
                UITab filterTab = temp[filterIndex];
                HubMenuListFilterUI filterUI = filterTab.GetComponent<HubMenuListFilterUI>();
                if (filterUI != null)
                {
                    HubMenuListSortFilter sortFilter = filterUI.SortFilter;
                    if (sortFilter != null && sortFilter.isInteractable)
                    {
                        SelectFilter(filterTab);
                        return;
                    }
                }
            }
            while (true);
        }

        /// <summary>
        /// Subclasses override this to return false and reopen on the last selected category
        /// instead of the default.
        /// </summary>
        protected virtual bool ShouldSetDefaultCategoryOnOpen()
        {
            return true;
        }

        /// <summary>
        /// Unlike OpenMenu(entity), this only re-runs Setup. It neither clears the search nor
        /// changes the category.
        /// </summary>
        public void SelectEntity(ManagedEntity selectedEntity)
        {
            _selectedEntity = selectedEntity;
            Setup();
        }

        /// <summary>
        /// Returns true for every element except _inputPrompt.
        /// </summary>
        public override bool IgnoreCloseRequestFrom(IHUDElement element)
        {
            return element != _inputPrompt;
        }

        /// <summary>
        /// Maps a filter object to its tab through _sortFilterUI. If no tab is found, the null tab
        /// makes SelectFilter return without changes.
        /// </summary>
        public void SelectFilter(ItemsListFilterBase filter)
        {
            SelectFilter(_sortFilterUI.GetFilterTab(filter));
        }
    }
}
