using System;
using UnityEngine;

namespace BELLENO.Core.UI.ScrollView
{
    /// <summary>
    /// A pooled scroll view item that expands to show its content; its header and content are
    /// separate navigation targets.
    /// </summary>
    public class ExpandableScrollViewItem : ScrollViewItem
    {
        /// <summary>
        /// A navigation target of an item, tied to the data the item shows.
        /// </summary>
        public class Navigation : UINavigationFocus, ScrollViewItem.IData
        {
            public FocusType Type;
            public ScrollViewItem.IData Data;

            /// <summary>
            /// The index of the data the target stands for.
            /// </summary>
            public int Index => Data?.Index ?? -1;
        }

        [SerializeField] private UINavigationDescriptor _descriptor;
        [SerializeField] private Navigation[] _focus;

        private ScrollViewItem _navigationUp;
        private ScrollViewItem _navigationDown;

        public bool Initialised { get; private set; }

        /// <summary>
        /// Whether the item holds the list's focus.
        /// </summary>
        public bool IsFocused { get; private set; }

        /// <summary>
        /// Whether the item shows an entry of the list's data.
        /// </summary>
        public bool IsItem => Data != null;

        /// <summary>
        /// Whether the item shows its content; an item that doesn't say stays collapsed.
        /// </summary>
        public virtual bool IsExpanded => false;

        public UINavigationDescriptor Descriptor => _descriptor;

        public override UINavigationFocus NavigationFocus => (_focus != null && _focus.Length > 0) ? _focus[0] : null;

        public ScrollViewItem NavigationUp => _navigationUp;
        public ScrollViewItem NavigationDown => _navigationDown;

        public void Initialise()
        {
            Initialised = true;
        }

        public void SetActive(bool active)
        {
            gameObject.SetActive(active);
        }

        public void SetAsLastSibling()
        {
            transform.SetAsLastSibling();
        }

        /// <summary>
        /// Gives the item the list's focus (its first navigation target takes the selection), or
        /// takes it away.
        /// </summary>
        public void SetFocused(bool focused)
        {
            IsFocused = focused;
            if (focused && NavigationFocus != null)
                NavigationFocus.Select();
        }

        public UINavigationFocus[] GetFocus()
        {
            return _focus;
        }

        public void SetNavigationUp(ScrollViewItem item)
        {
            _navigationUp = item;
            OnNavigationSet(_navigationUp, _navigationDown, null, null);
        }

        public void SetNavigationDown(ScrollViewItem item)
        {
            _navigationDown = item;
            OnNavigationSet(_navigationUp, _navigationDown, null, null);
        }

        public void ResetNavigation()
        {
            _navigationUp = null;
            _navigationDown = null;
        }

        /// <summary>
        /// Forgets which navigation target was left last, so focus enters the item at its header.
        /// </summary>
        public void ResetLastOnDeselect()
        {
            if (_focus == null)
                return;
            foreach (var focus in _focus)
                if (focus != null)
                    focus.Data = Data;
        }
    }
}
