/*
 * Lays out pooled ExpandableScrollViewItem objects in a grid of _numPerRow columns inside a
 * content RectTransform, one item per entry of the data provider, and scrolls that content
 * vertically in response to controller-style input. Initialise must run first: it sets the indices
 * to -1 and fetches the item template from the shared pool, which Prepopulate requires.
 * BuildVisibleItems creates and positions items, sizes the content and links up/down navigation,
 * and Update reruns it whenever the padded viewport size changes. UpdateInput, Refresh, the item
 * highlight callback and SetFocus share _expandedIndex and _lastRowIndex to track the focused item
 * and the row to scroll to.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core.Utils;
using UnityEngine;
using UnityEngine.EventSystems;

namespace BELLENO.Core.UI.ScrollView
{
    public partial class DynamicScrollViewContent : MonoBehaviour
    {
        /// <summary>
        /// Row height used when sizing the content in BuildVisibleItems.
        /// </summary>
        [SerializeField]
        private float _minItemHeight;
        [SerializeField]
        private float _expandedItemHeight;
        /// <summary>
        /// Column count; every row and column calculation divides by it, so it must be above zero.
        /// </summary>
        [SerializeField]
        private int _numPerRow;
        [SerializeField]
        private RectOffset _padding;
        [SerializeField]
        private RectTransform _viewport;
        private RectTransform _contentRectTransform;
        private List<ExpandableScrollViewItem> _items;
        private string _itemTag;
        private ExpandableScrollViewItem _itemPrefab;
        private IScrollViewContentDataProvider _dataProvider;
        /// <summary>
        /// Row of the focused item, or -1 before any focus; SetFocus and Refresh keep it as item
        /// index divided by _numPerRow.
        /// </summary>
        private int _lastRowIndex;
        /// <summary>
        /// Content's anchored y after the last scroll or resize; ScrollDownByAmount adds to this
        /// stored value rather than reading the transform.
        /// </summary>
        private float _lastScroll;
        private float _lastViewportWidth, _lastViewportHeight;
        /// <summary>
        /// _itemFocusedThisFrame is cleared at the start of each UpdateInput and set when focus
        /// moves to an earlier row or item.
        /// </summary>
        private bool _focusExpandedRow, _itemFocusedThisFrame;
        private bool _adjustYToFitExpandedRow;
        /// <summary>
        /// Index of the expanded item, -1 for none; the previous value lets Refresh detect a change
        /// between refreshes.
        /// </summary>
        private int _previousExpandedIndex, _expandedIndex;
        private float _previousScroll;
        private float _timeSinceScroll;
        private float _timeSincePressed;

        public Action OnScrolled;
        public Action OnItemsRefreshed;

        private float ViewportWidth => _viewport.rect.width - (_padding.left + _padding.right);
        private float ViewportHeight => _viewport.rect.height - (_padding.top + _padding.bottom);
        /// <summary>
        /// Number of rows of the tallest height that fit in the padded viewport, rounded up.
        /// </summary>
        private int MaxVisibleRows => Mathf.CeilToInt(ViewportHeight / MaxRowHeight);
        private float MinRowHeight => _minItemHeight;
        /// <summary>
        /// The expanded height never drops below the minimum height.
        /// </summary>
        private float MaxRowHeight => Mathf.Max(_minItemHeight, _expandedItemHeight);
        private bool ExpandedIndexChanged => _previousExpandedIndex != _expandedIndex;
        private bool AreAnyRowsExpanded => _expandedIndex > -1;
        public RectTransform Viewport => _viewport;

        /// <summary>
        /// Must run before Prepopulate, BuildVisibleItems or input handling, since those read the
        /// list, transform and provider set here.
        /// </summary>
        public void Initialise(IScrollViewContentDataProvider dataProvider, string itemTag = "item_id")
        {
            _items = new List<ExpandableScrollViewItem>();
            _contentRectTransform = GetComponent<RectTransform>();
            _dataProvider = dataProvider;
            _expandedIndex = -1; _lastRowIndex = -1;
            _previousExpandedIndex = -1;
            _itemTag = itemTag;

            InitialiseItemPrefab();
        }

        /// <summary>
        /// Spawns poolSize items straight into the list, so BuildVisibleItems only repositions
        /// these slots instead of creating them. Throws if the template is missing and returns
        /// quietly if no pool exists for this type.
        /// </summary>
        public void Prepopulate(int poolSize)
        {
            if (_itemPrefab == null)
                throw new Exception("Cannot prepopulate, the item prefab hasn't been initialised yet");

            if (!GetPool(out SharedPrefabPool pool))
                return;

            if (_items == null)
                _items = new List<ExpandableScrollViewItem>(poolSize);

            for (var i = 0; i < poolSize; i++)
            {
                var item = pool.Spawn<ExpandableScrollViewItem>();
                item.Initialise();

                _items.Add(item);
            }
        }

        public void InitialiseItemPrefab()
        {
            if (!GetPool(out SharedPrefabPool pool))
                return;

            // The template is spawned, initialised and hidden only once; later calls leave it
            // unchanged.
            if (_itemPrefab == null)
            {
                var resource = pool.Spawn<ExpandableScrollViewItem>();
                resource.Initialise();
                resource.SetActive(false);

                _itemPrefab = resource;
            }
        }

        /// <summary>
        /// Returns false with no focus when there are no items, or when the focus is an item's
        /// content navigation and the expanded row is not being focused; otherwise it scrolls and
        /// reports a new focus only if an item became focused this frame.
        /// </summary>
        public bool UpdateInput(float scrollValue, UINavigationFocus currentFocus, out UINavigationFocus newFocus)
        {
            var sensitivity = 1f;

            if (GetItemCount() <= 0 || (!_focusExpandedRow && currentFocus is ExpandableScrollViewItem.Navigation {Type: FocusType.Content}))
            {
                newFocus = null;
                return false;
            }

            // For example, scrollValue 0.5 with heights 40 and 100 scrolls by 0.5 * 100 = 50
            // units.
            var amount = scrollValue * MaxRowHeight * sensitivity;
            ScrollDownByAmount(amount);

            // The scroll timer restarts only once it has passed 0.2 s while input is still
            // present.
            if (!UnityUtility.Approximately(scrollValue, 0f) && _timeSinceScroll > 0.2f)
            {
                _timeSinceScroll = 0f;
            }

            // _timeSincePressed accumulates unscaled time while there is no scroll input.
            if (Mathf.Approximately(amount, 0f))
            {
                _timeSincePressed += Time.unscaledDeltaTime;
            }
            else
            {
                _timeSincePressed = 0f;
            }

            _itemFocusedThisFrame = false;
            SetFocus(GetToFocus(currentFocus));

            if (_items.Count > _numPerRow)
                _focusExpandedRow = false;

            if (!_itemFocusedThisFrame)
                newFocus = null;
            else
            {
                newFocus = _items[_lastRowIndex].NavigationFocus;
                _lastRowIndex = CalculateIndex(_lastRowIndex);
            }

            return true;
        }

        /// <summary>
        /// Rebuilds when the padded viewport size changes. The stored sizes start at zero, so the
        /// first frame with a real viewport also builds. Resyncing _lastScroll afterwards makes
        /// later scrolls start from the actual position.
        /// </summary>
        private void Update()
        {
            var viewportWidth = ViewportWidth;
            var viewportHeight = ViewportHeight;
            if (_lastViewportWidth != viewportWidth || _lastViewportHeight != viewportHeight)
            {
                BuildVisibleItems();
                _lastViewportWidth = viewportWidth;
                _lastViewportHeight = viewportHeight;
                _lastScroll = _contentRectTransform.anchoredPosition.y;
                _previousScroll = _lastScroll;
            }
        }

        public void BuildVisibleItems()
        {
            var itemCount = _dataProvider.GetItemDataCount();

            for (var i = 0; i < itemCount; i++)
            {
                RectTransform rectTransform;
                // Only indices past the end of the list get a new item; existing items keep their
                // data and are only repositioned.
                if (_items.Count <= i)
                {
                    ExpandableScrollViewItem item = null;
                    ScrollViewItem.IData dataAtIndex = null;
                    item = GetItem();
                    dataAtIndex = _dataProvider.GetItemData(i);
                    if (!item.Initialised)
                        item.Initialise();
                    item.SetAsLastSibling();
                    item.SetActive(true);
                    item.Reset();
                    item.rectTransform.anchoredPosition = new Vector2(0,0);
                    item.SetData(dataAtIndex);
                    item.rectTransform.offsetMin = new Vector2(0f, item.rectTransform.offsetMin.y);
                    item.rectTransform.offsetMax = new Vector2(-1f * (ViewportWidth + 0f), item.rectTransform.offsetMax.y);
                    item.ResetNavigation();
                    item.ResetLastOnDeselect();
                    // This subscription is removed again in OnDestroy.
                    item.OnHighlight += new System.Action<ScrollViewItem>(OnItemHighlighted);
                    _items.Add(item);
                }
                rectTransform = _items[i].rectTransform;
                // Each column shifts the item one width further left: item 5 with 3 columns is
                // column 2, at x = -2 * width.
                var columnIndex = i % _numPerRow;
                rectTransform.anchoredPosition = new Vector2((0f + rectTransform.rect.width) * (-1f * columnIndex), rectTransform.anchoredPosition.y);
            }
            // Rows are rounded up and multiplied by the minimum row height: 7 items at 3 per row
            // give 2 + 1 = 3 rows.
            var value = (_items.Count / _numPerRow + (_items.Count % _numPerRow > 0 ? 1 : 0)) * MinRowHeight;
            _contentRectTransform.sizeDelta = new Vector2(_contentRectTransform.sizeDelta.x, value);
            BuildNavigation();
        }

        public void Refresh()
        {
            // Takes focus from the EventSystem's selected object; when that maps to no item data,
            // index 0 is focused.
            var focus = GetToFocus(EventSystem.current.currentSelectedGameObject);
            Refresh((focus as ScrollViewItem.IData)?.Index ?? 0, true);
        }

        public void Refresh(int focusIndex, bool scrollToFocus = false)
        {
            BuildVisibleItems();
           

            // For example, focusIndex 7 with 3 columns gives row 2.
            _lastRowIndex = Mathf.FloorToInt(focusIndex / (float)_numPerRow);
            _timeSincePressed = 2f;
            if (scrollToFocus)
                SetFocus(focusIndex);

            var items = _items.ToArray();

            // Only when the expanded index differs from the value recorded at the end of the last
            // refresh does it refocus and raise OnItemsRefreshed.
            if (ExpandedIndexChanged)
            {
                SetFocus(_expandedIndex);
                OnItemsRefreshed?.Invoke();
            }

            if (items.Length <= 0)
                return;

            // The clamp keeps the lookup inside the list.
            ScrollDownByRowHeight(items[Mathf.Clamp(_lastRowIndex, 0, items.Length - 1)]);
            // Recording this here makes the next Refresh compare against the current state.
            _previousExpandedIndex = _expandedIndex;
        }

        public void Reset()
        {
            if (_dataProvider != null && _items != null)
            {
                // Items go back to the pool from last to first. Nothing is returned when no
                // provider was set, but the list is still cleared.
                for (var i = (_items.Count - 1); i >= 0; i--)
                {
                    var scrollViewItem = _items[i];
                    scrollViewItem.ResetNavigation();
                    ReturnItem(_items[i]);
                }
            }

            if (_items != null)
                _items.Clear();
        }

        public ScrollViewItem GetItemAtIndex(int index)
        {
            var itemCount = GetItemCount();

            // Negative and out-of-range indices give null instead of throwing.
            return index < 0 || index >= itemCount ? null : _items[index];
        }

        public int GetItemCount()
        {
            return (_items == null) ? 0 : _items.Count;
        }

        public List<ExpandableScrollViewItem> GetItems()
        {
            return _items;
        }

        public void SetFocus(ScrollViewItem.IData focus)
        {
            if ((_items?.Count ?? 0) <= 0)
                return;

            // Only item navigation entries can be matched; any other focus type is ignored.
            if (!(focus is ExpandableScrollViewItem.Navigation navigation))
                return;
            for (var i = 0; i < _items.Count; i++)
            {
                // An item matches when it holds the same data and its first focus entry is this
                // navigation; each match is focused in turn.
                if (_items[i].Data == navigation.Data && _items[i].GetFocus() is var source && source != null && source[0] == navigation)
                    SetFocus(i);
            }
        }

        private void SetFocus(int index)
        {
            if (index < 0 || index >= _items.Count)
                return;

            // Refocusing the already expanded item does nothing.
            if (_expandedIndex != index)
            {
                // Moving to an earlier row flags the frame: from row 3 to item 4 with 3 columns
                // (row 1) sets the flag.
                if (_lastRowIndex > index / _numPerRow)
                    _itemFocusedThisFrame = true;

                _expandedIndex = index;
                _items[_expandedIndex].SetFocused(true);
                _lastRowIndex = index / _numPerRow;
            }
        }

        private void ScrollDownByRowHeight(ScrollViewItem item)
        {
            if (item is not ExpandableScrollViewItem expandable)
                return;

            float difference;

            // IndexOf gives -1 for an item not in the list, and CalculateIndex truncates that to
            // row 0.
            var inBounds = IsRowWithinViewportBounds(CalculateIndex(_items.IndexOf(expandable)), out difference);
            var amount = item.rectTransform.rect.height - difference;
            // Out of bounds leaves difference at 0, so the scroll is the item height plus one
            // maximum row height in that direction: 40 + 100 = 140.
            if (!inBounds)
                ScrollDownByAmount(Mathf.Sign(amount) * MaxRowHeight + amount);
        }

        private void ScrollDownByAmount(float amount)
        {
            if (Mathf.Approximately(amount, 0f))
                return;

            var anchoredPosition = _contentRectTransform.anchoredPosition;
            // Positive amounts raise the content's anchored y.
            anchoredPosition.y = amount + _lastScroll;
            _contentRectTransform.anchoredPosition = anchoredPosition;
            _lastScroll = anchoredPosition.y;

            _timeSinceScroll += Time.unscaledDeltaTime;
        }

        private void OnItemHighlighted(ScrollViewItem item)
        {
            // Ignored unless the item is expandable and its IsItem is set.
            if (item is not ExpandableScrollViewItem expandable || !expandable.IsItem)
                return;

            var index = _items.IndexOf(expandable);
            var rowIndex = CalculateIndex(index);

            // Highlighting an item before the expanded one flags the frame; the expanded index
            // only moves forward here.
            _itemFocusedThisFrame = (_itemFocusedThisFrame || index < _expandedIndex);
            if (index > _expandedIndex)
            {
                _previousExpandedIndex = _expandedIndex;
                _expandedIndex = index;
            }

            if (!_itemFocusedThisFrame)
            {
                _lastRowIndex = rowIndex;
            }
        }

        private void BuildNavigation()
        {
            // Up links to the next item and down links to the previous one, wrapping at both ends.
            // Each link is set only if the item's descriptor uses that move action. An empty list
            // links nothing.
            var items = _items.ToArray();

            for (var i = 0; i < items.Length; i++)
            {
                var item = items[i];
                var scrollViewItem = (i < items.Length - 1) ? items[i + 1] : items[0];
                item.SetNavigationUp(item.Descriptor.Actions.IsUsed(UINavigationAction.MoveUp) ? scrollViewItem : null);
                scrollViewItem = ((i > 0) ? items[i - 1] : items[items.Length - 1]);
                item.SetNavigationDown(item.Descriptor.Actions.IsUsed(UINavigationAction.MoveDown) ? scrollViewItem : null);
            }
        }

        /// <summary>
        /// Compares the item's world-space vertical extent with the viewport's, widened by the top
        /// padding, and returns true on any overlap.
        /// </summary>
        public bool IsRowWithinViewportBounds(int index, out float difference)
        {
            difference = 0f;
            if (index < 0 || index >= _items.Count)
                return false;

            var rectTransform = _items[index].rectTransform;
            if (rectTransform == null)
                return false;

            var rowHeight = rectTransform.rect.height;
            var y = rectTransform.position.y;
            var rowTop = y + rowHeight * 0.5f;
            var rowBottom = y - rowHeight * 0.5f;
            var viewportHeight = Viewport.rect.height + _padding.top;

            var viewportTop = _viewport.position.y + viewportHeight * 0.5f;
            var viewportBottom = _viewport.position.y - viewportHeight * 0.5f;

            if (rowTop > viewportBottom && rowBottom < viewportTop)
            {
                // For example, a viewport at y 0 with height 200 has edges at ±100; a row at y 90
                // with height 40 spans 70 to 110, so difference = max(100 - 110, -100 - 70) = -10.
                difference = Mathf.Max(viewportTop - rowTop, viewportBottom - rowBottom);
                return true;
            }

            return false;
        }

        private int CalculateIndex(int itemIndex)
        {
            // C# integer division already truncates, so an index of -1 gives row 0.
            return Mathf.FloorToInt(itemIndex / _numPerRow);
        }

        private static bool GetPool(out SharedPrefabPool pool)
        {
            // The pool is looked up by this component's type, not by the item type.
            return SharedPrefabPool.TryGetPool<DynamicScrollViewContent>(out pool);
        }

        /// <summary>
        /// Unhooks the highlight handlers and destroys the hidden template.
        /// </summary>
        private void OnDestroy()
        {
            if (_items != null)
            {
                foreach (var item in _items)
                {
                    item.OnHighlight -= OnItemHighlighted;
                }
            }
            _items?.Clear();
            Destroy(_itemPrefab?.gameObject);
        }
    }
}
