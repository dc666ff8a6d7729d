using System;
using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// The sort and filter state of a hub menu list: the sorters it offers, which are on, the sort
    /// settings in order of priority, and which sub filters are enabled.
    /// </summary>
    [Serializable]
    public class HubMenuListSortFilter
    {
        [Serializable]
        public class SortSetting
        {
            public enum Type
            {
                Name,
                Level,
                Cost,
                Time,
                Status,
                Salary
            }

            public Type SortType;

            public bool IsAsc;

            public bool ClearExistingIfNoStacking;

            public SortSetting(Type sortType, bool isAsc, bool clearExistingIfNoStacking)
            {
                SortType = sortType;
                IsAsc = isAsc;
                ClearExistingIfNoStacking = clearExistingIfNoStacking;
            }
        }

        [Serializable]
        public class ItemSorterData
        {
            public bool Active;

            public bool Inverted;

            public HubMenuListSortFilterUI.Logic Logic;
        }

        /// <summary>
        /// AvailableSorter and _itemSorterData are parallel arrays, so entry i of one belongs to
        /// entry i of the other. RefreshState keeps their lengths equal.
        /// </summary>
        public ItemListSorter[] AvailableSorter = Array.Empty<ItemListSorter>();

        public ItemSorterData[] _itemSorterData = Array.Empty<ItemSorterData>();

        /// <summary>
        /// _subFilters and SubFiltersEnabled share indices in the same way.
        /// </summary>
        public ItemsListFilterBase[] _subFilters = Array.Empty<ItemsListFilterBase>();

        public bool[] SubFiltersEnabled = Array.Empty<bool>();

        public bool isInteractable = true;

        public bool isVisible = true;

        private readonly List<SortSetting> _sortSettings = new List<SortSetting>();

        private string _nameFilter = string.Empty;

        public void Add(SortSetting setting)
        {
            // A setting replaces any earlier one of the same type. With ClearExistingIfNoStacking
            // it replaces all of them, leaving only itself.
            _sortSettings.RemoveAll(s => s.SortType == setting.SortType);
            if (setting.ClearExistingIfNoStacking)
                _sortSettings.Clear();
            _sortSettings.Add(setting);
            RefreshState();
        }

        public void Clear()
        {
            _sortSettings.Clear();
            RefreshState();
        }

        public bool HasSortType(SortSetting.Type sortType) => _sortSettings.Exists(s => s.SortType == sortType);

        public bool IsAsc(SortSetting.Type sortType)
        {
            SortSetting setting = _sortSettings.Find(s => s.SortType == sortType);
            // An absent sort type reads as not ascending.
            return setting != null && setting.IsAsc;
        }

        /// <summary>
        /// Turns on the offered sorter with the key and sets the direction it sorts in; an unknown
        /// key changes nothing.
        /// </summary>
        public void SetItemSorter(string key, HubMenuListSortFilterUI.SortFilter direction, bool initialising = false)
        {
            ItemSorterData data = FindSorterData(key);
            if (data == null)
                return;
            data.Active = true;
            // Any direction other than Inverted counts as not inverted.
            data.Inverted = direction == HubMenuListSortFilterUI.SortFilter.Inverted;
        }

        public void EnableSorter(string key, HubMenuListSortFilterUI.Logic logic = HubMenuListSortFilterUI.Logic.And, bool initialising = false)
        {
            ItemSorterData data = FindSorterData(key);
            if (data == null)
                return;
            data.Active = true;
            data.Logic = logic;
        }

        public void DisableSorter(string key, bool initialising = false)
        {
            ItemSorterData data = FindSorterData(key);
            if (data != null)
                data.Active = false;
        }

        private ItemSorterData FindSorterData(string key)
        {
            // Resizes the data array first, so an index found in AvailableSorter is always within
            // it.
            RefreshState();
            // Null sorters are skipped, and with duplicate keys the first one wins.
            int index = Array.FindIndex(AvailableSorter, sorter => sorter != null && sorter.Key == key);
            return index >= 0 ? _itemSorterData[index] : null;
        }

        public void SetSubFilter(ItemsListFilterBase subFilter, bool enable)
        {
            int index = Array.IndexOf(_subFilters, subFilter);
            if (index < 0)
                return;
            // The same resize as in RefreshState, needed before the write so the index is in
            // range.
            if (SubFiltersEnabled.Length != _subFilters.Length)
                Array.Resize(ref SubFiltersEnabled, _subFilters.Length);
            SubFiltersEnabled[index] = enable;
            RefreshState();
        }

        public void OnNameChanged(string name)
        {
            // Null is stored as empty, so the name filter is never null.
            _nameFilter = name ?? string.Empty;
            RefreshState();
        }

        /// <summary>
        /// Keeps the enabled flags in step with the sub filters after either list changed.
        /// </summary>
        public void RefreshState()
        {
            if (SubFiltersEnabled.Length != _subFilters.Length)
                Array.Resize(ref SubFiltersEnabled, _subFilters.Length);
            if (_itemSorterData.Length != AvailableSorter.Length)
            {
                int oldLength = _itemSorterData.Length;
                // Resize keeps existing entries and leaves new slots null, so each new slot gets a
                // fresh data object. Shrinking drops the trailing entries.
                Array.Resize(ref _itemSorterData, AvailableSorter.Length);
                for (int i = oldLength; i < _itemSorterData.Length; i++)
                    _itemSorterData[i] = new ItemSorterData();
            }
        }
    }
}
