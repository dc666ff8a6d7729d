using System;
using UnityEngine;

namespace BELLENO.Core.UI.ScrollView
{
    /// <summary>
    /// One item of a scroll view: shows the data it is given and takes part in UI navigation.
    /// </summary>
    public abstract class ScrollViewItem : MonoBehaviour
    {
        /// <summary>
        /// The data an item shows.
        /// </summary>
        public interface IData
        {
            /// <summary>
            /// The entry's place in its list; data that doesn't say has none (-1).
            /// </summary>
            int Index => -1;
        }

        private RectTransform _rectTransform;

        public IData Data { get; private set; }

        public event Action<ScrollViewItem> OnHighlight;

        public RectTransform rectTransform => _rectTransform != null ? _rectTransform : (_rectTransform = GetComponent<RectTransform>());

        public abstract UINavigationFocus NavigationFocus { get; }

        /// <summary>
        /// Stores the data and shows it.
        /// </summary>
        public void SetData(IData data)
        {
            Data = data;
            Refresh(data);
        }

        public virtual void Refresh(IData dataIn)
        {
        }

        public virtual void SetFocused()
        {
        }

        /// <summary>
        /// Called once when the content makes the item, with the provider of its data.
        /// </summary>
        public virtual void Initialize(IScrollViewContentDataProvider dataProvider)
        {
        }

        public virtual void Reset()
        {
        }

        public virtual void UpdateInput()
        {
        }

        public virtual void SetFocus(UINavigationFocus focus)
        {
        }

        public virtual void OnNavigationSet(ScrollViewItem up, ScrollViewItem down, ScrollViewItem left, ScrollViewItem right)
        {
        }

        protected void RaiseHighlight()
        {
            OnHighlight?.Invoke(this);
        }
    }
}
