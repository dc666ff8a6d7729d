using System.Collections.Generic;
using BELLENO.Core.UI.ScrollView;

namespace JALTETOR
{
    public abstract partial class HubMenuSubMenu
    {
        /// <summary>
        /// Whether the menu takes input now: it is open and has the focus.
        /// </summary>
        protected bool IsInputEnabled => IsOpen && IsFocused;

        /// <summary>
        /// The hub menu the sub menu sits in.
        /// </summary>
        protected HubMenuUI HubMenuUI => GetComponentInParent<HubMenuUI>();

        /// <summary>
        /// Shows the given rows; with focusAfter the focus goes to the first one.
        /// </summary>
        protected void SetData(List<ScrollViewItem.IData> data, bool focusAfter)
        {
            _data = data;
            _setFocusToStart = focusAfter;
            RefreshContent();
        }

        /// <summary>
        /// The data of the row the list has selected (the focused one); null when none is.
        /// </summary>
        protected ScrollViewItem.IData ListGetSelectedData() => _focusedButtonData;

        /// <summary>
        /// The sort and filter settings the list is built with.
        /// </summary>
        protected HubMenuListSortFilter GetSortFilter() => _sortFilter;
    }
}
