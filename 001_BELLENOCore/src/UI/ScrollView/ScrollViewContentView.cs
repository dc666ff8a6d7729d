namespace BELLENO.Core.UI.ScrollView
{
    /// <summary>
    /// The view side of a scroll view content: which item is focused, where the list is scrolled
    /// to, and the button that takes it back to the top.
    /// </summary>
    public class ScrollViewContentView
    {
        private readonly ScrollViewContent _content;

        public ScrollViewContentView(ScrollViewContent content)
        {
            _content = content;
        }

        public ScrollViewToTop ToTop => _content.ToTop;

        /// <summary>
        /// How far the list is scrolled down: 0 at the top, 1 at the bottom.
        /// </summary>
        public float ScrollPosition
        {
            get
            {
                UnityEngine.UI.ScrollRect scrollRect = _content.GetScrollRect();
                return scrollRect != null ? 1f - scrollRect.verticalNormalizedPosition : 0f;
            }
        }

        public ScrollViewItem ItemForIndex(int index) => _content.GetChild(index);

        public void SetDataProvider(IScrollViewContentDataProvider dataProvider) => _content.OverrideDataProvider(dataProvider);

        /// <summary>
        /// Rebuilds the items from the data provider; with resetPosition the list goes back to its top.
        /// </summary>
        public void Refresh(bool resetPosition)
        {
            _content.RefreshItems();
            if (resetPosition)
                _content.Jump();
        }

        /// <summary>
        /// Scrolls to the item at the index and gives it the focus.
        /// </summary>
        public void FocusIndex(int index)
        {
            _content.ScrollToIndex(index);
            ScrollViewItem item = _content.GetChild(index);
            if (item != null)
                item.SetFocus(item.NavigationFocus);
        }

        public void SetFocusedItem(ScrollViewItem item)
        {
            for (int i = 0; i < _content.ItemCount; i++)
            {
                if (_content.GetChild(i) == item)
                {
                    FocusIndex(i);
                    return;
                }
            }
        }

        /// <summary>
        /// Gives the focus back to the item last selected.
        /// </summary>
        public void FocusCurrentChild() => _content.SelectLastKnownItem();
    }
}
