using System;
using BELLENO.Core.UI;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The sort and filter panel's members that its menus use beside opening and closing it.
    /// </summary>
    public partial class HubMenuListSortFilterUI
    {
        /// <summary>
        /// The direction a sorter sorts in.
        /// </summary>
        public enum SortFilter
        {
            Normal,
            Inverted,
        }

        /// <summary>
        /// How an enabled sorter combines with the others.
        /// </summary>
        public enum Logic
        {
            And,
            Or,
        }

        [SerializeField] private HubMenuInputPrompt _inputPrompt;

        public HubMenuInputPrompt InputPrompt => _inputPrompt;

        /// <summary>
        /// The sort filter the panel edits.
        /// </summary>
        public HubMenuListSortFilter CurrentSortFilter => _sortFilter;

        /// <summary>
        /// This panel while it is open, else null.
        /// </summary>
        public HubMenuListSortFilterUI CurrentFilterUI => IsOpen ? this : null;

        /// <summary>
        /// Cleared when the owning menu is torn down, so the panel stops refreshing its state.
        /// </summary>
        public bool KeepRefreshing { get; set; } = true;

        /// <summary>
        /// The tag of the entity the list is filtered for (empty for none).
        /// </summary>
        public string FilterEntityTag { get; private set; } = string.Empty;

        /// <summary>
        /// Raised when the sort or filter changes, and when the filters or the sorters are reset.
        /// </summary>
        public Action SortFilterChanged;
        public Action OnFilterResetEvent;

        /// <summary>
        /// Run when the filter panel closes.
        /// </summary>
        public Action OnCloseEvent;
        public Action OnSortFilterResetEvent;

        /// <summary>
        /// The button that opens the filter list; menus start their navigation on it.
        /// </summary>
        public UIButton SortFilterButton => _buttonOpenFilters;

        /// <summary>
        /// Run when the panel's menu is shown.
        /// </summary>
        public Action OnMenuShown;

        public void Activate()
        {
            gameObject.SetActive(true);
        }

        public void SetupFilterDataByEntityTag(string entityTag)
        {
            FilterEntityTag = entityTag ?? string.Empty;
            if (_sortFilter != null && KeepRefreshing)
                RefreshState();
        }

        /// <summary>
        /// The tab of the filter row showing the given filter, or null.
        /// </summary>
        public UITab GetFilterTab(ItemsListFilterBase filter)
        {
            if (_filterUIs == null)
                return null;
            HubMenuListFilterItemUI filterUI = _filterUIs.Find(f => f != null && f.Filter == filter);
            return filterUI != null ? filterUI.GetComponent<UITab>() : null;
        }

        /// <summary>
        /// Makes the sorter at index the one the header cycles to, sorting in the given direction.
        /// </summary>
        private void SetItemSorterCycleState(int index, SortFilter state)
        {
            if (_sorterUIs == null || index < 0 || index >= _sorterUIs.Count)
                return;

            _sortCycleIndex = index;
            _sortFilter.SetItemSorter(_sorterUIs[index].Sorter.Key, state);
            if (_buttonOpenSorting)
                _buttonOpenSorting.Set(_sorterUIs[index].Sorter.NiceName, false);
            RefreshState();
            UpdateItemSorterHeaderButtons();
        }

        /// <summary>
        /// Collapses the panel to the cycling header.
        /// </summary>
        private void SetFiltersCycleCollapsed()
        {
            SetCollapsed(true);
        }
    }
}
