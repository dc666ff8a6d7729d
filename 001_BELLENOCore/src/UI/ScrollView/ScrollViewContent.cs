using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace BELLENO.Core.UI.ScrollView
{
    /// <summary>
    /// The content of a scroll view: one item per data entry of its data provider, made from the
    /// provider's prefab under this transform and refreshed from the provider's data.
    /// </summary>
    public class ScrollViewContent : MonoBehaviour
    {
        [SerializeField] private ScrollRect _scrollRect;
        [SerializeField] private ScrollViewToTop _toTop;
        private ScrollViewContentView _view;

        private readonly List<ScrollViewItem> _items = new List<ScrollViewItem>();
        private IScrollViewContentDataProvider _dataProvider;
        private ScrollViewItem _itemPrefab;
        private int _lastSelectedIndex;
        private bool _orderDirty;

        public event Action OnItemsRefreshed;

        /// <summary>
        /// Set to have the rows redrawn on the next refresh even when the data count is unchanged.
        /// </summary>
        public bool forceUpdate;

        public IScrollViewContentDataProvider DataProvider
        {
            get => _dataProvider;
            set => OverrideDataProvider(value);
        }
        public IReadOnlyList<ScrollViewItem> Items => _items;
        public int ItemCount => _items.Count;
        public ScrollViewToTop ToTop => _toTop;
        public ScrollViewContentView View => _view ??= new ScrollViewContentView(this);

        public void Setup(int poolSize, IScrollViewContentDataProvider dataProvider)
        {
            Init(dataProvider, dataProvider?.GetItemPrefab(), poolSize);
        }

        public void Init(IScrollViewContentDataProvider dataProvider, ScrollViewItem itemPrefab, int poolSize)
        {
            _dataProvider = dataProvider;
            _itemPrefab = itemPrefab;
            _items.Capacity = Math.Max(_items.Capacity, poolSize);
        }

        public void OverrideDataProvider(IScrollViewContentDataProvider dataProvider)
        {
            _dataProvider = dataProvider;
            _itemPrefab ??= dataProvider?.GetItemPrefab();
        }

        /// <summary>
        /// Makes one item per data entry, creating or removing items as needed, and refreshes
        /// each with its data.
        /// </summary>
        public void RefreshItems()
        {
            int count = _dataProvider?.GetItemDataCount() ?? 0;
            while (_items.Count > count)
                RemoveAt(_items.Count - 1);
            while (_items.Count < count && _itemPrefab != null)
            {
                ScrollViewItem item = Instantiate(_itemPrefab, transform);
                _items.Add(item);
                _dataProvider.OnItemCreated(item);
            }
            for (int i = 0; i < _items.Count; i++)
                _items[i].SetData(_dataProvider.GetItemData(i));
            OnItemsRefreshed?.Invoke();
        }

        public void RefreshItems(int scrollToIndex, Action onRefreshed)
        {
            RefreshItems();
            ScrollToIndex(scrollToIndex);
            onRefreshed?.Invoke();
        }

        /// <summary>
        /// Per-frame update: each shown item reads its input.
        /// </summary>
        public void UpdateActive()
        {
            foreach (var item in _items)
                if (item != null && item.gameObject.activeInHierarchy)
                    item.UpdateInput();
        }

        /// <summary>
        /// Marks the items' order as changed; UpdateLayout then puts them in that order.
        /// </summary>
        public void InvalidateOrder()
        {
            _orderDirty = true;
        }

        public void UpdateLayout()
        {
            if (!_orderDirty)
                return;
            for (int i = 0; i < _items.Count; i++)
                if (_items[i] != null)
                    _items[i].transform.SetSiblingIndex(i);
            _orderDirty = false;
        }

        public ScrollViewItem GetChild(int index) => index >= 0 && index < _items.Count ? _items[index] : null;

        public void RemoveAt(int index)
        {
            if (index < 0 || index >= _items.Count)
                return;
            ScrollViewItem item = _items[index];
            _items.RemoveAt(index);
            if (item != null)
                Destroy(item.gameObject);
        }

        public void Clear()
        {
            for (int i = _items.Count - 1; i >= 0; i--)
                RemoveAt(i);
        }

        public ScrollRect GetScrollRect() => _scrollRect;

        /// <summary>
        /// Scrolls so that the item at the index is at the top of the view.
        /// </summary>
        public void ScrollToIndex(int index)
        {
            if (_scrollRect == null || _items.Count <= 1 || index < 0 || index >= _items.Count)
                return;
            _lastSelectedIndex = index;
            _scrollRect.verticalNormalizedPosition = 1f - (float)index / (_items.Count - 1);
        }

        public void ScrollTo(ScrollViewItem item, bool immediate)
        {
            ScrollToIndex(_items.IndexOf(item));
        }

        /// <summary>
        /// Jumps back to the top of the view.
        /// </summary>
        public void Jump()
        {
            if (_scrollRect != null)
                _scrollRect.verticalNormalizedPosition = 1f;
        }

        public event Action<UINavigationFocus> OnFocusChange;
        public event Action<BELLENO.Core.PlatformUtils.ControllerType> OnControllerChanged;

        /// <summary>
        /// The index of the item last selected, and that item.
        /// </summary>
        public int Index => _lastSelectedIndex;

        public ScrollViewItem Focused => GetChild(_lastSelectedIndex);

        public void Initialise(bool refresh)
        {
            if (refresh)
                RefreshItems();
        }

        public void SetupItems(int count, bool refresh)
        {
            if (refresh)
                RefreshItems();
        }

        /// <summary>
        /// Gives the focus back to the list, on the item last selected.
        /// </summary>
        public void Focus(bool immediate) => SelectLastKnownItem();

        public void FocusChanged(UINavigationFocus focus) => OnFocusChange?.Invoke(focus);

        public void ControllerChanged(BELLENO.Core.PlatformUtils.ControllerType controller) => OnControllerChanged?.Invoke(controller);

        /// <summary>
        /// Keeps the item last selected focused while the content is shown.
        /// </summary>
        public void UpdateFocus()
        {
            if (_items.Count > 0 && _lastSelectedIndex >= 0)
                SelectLastKnownItem();
        }

        public void SelectLastKnownItem()
        {
            ScrollViewItem item = GetChild(Math.Min(_lastSelectedIndex, _items.Count - 1));
            if (item != null)
                item.SetFocus(item.NavigationFocus);
        }
    }
}
