using System;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// One sub filter toggle in a hub menu list's sort and filter panel.
    /// </summary>
    public class HubMenuListFilterItemUI : MonoBehaviour
    {
        private ItemsListFilterBase _filter;

        private bool _enabled;

        private Action<bool> _onToggled;

        private HubMenuListSortFilterUI _focusListener;

        public ItemsListFilterBase Filter => _filter;

        /// <summary>
        /// Only stores the state and callback; the callback is not invoked here.
        /// </summary>
        public void Set(ItemsListFilterBase filter, bool enabled, Action<bool> onToggled)
        {
            _filter = filter;
            _enabled = enabled;
            _onToggled = onToggled;
        }

        public void RegisterFocusListener(HubMenuListSortFilterUI focusListener)
        {
            _focusListener = focusListener;
        }

        public void Toggle()
        {
            // The state is flipped first so the callback receives the new value. A null callback
            // is skipped.
            _enabled = !_enabled;
            _onToggled?.Invoke(_enabled);
        }
    }
}
