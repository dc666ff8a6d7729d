using BELLENO.Core.Localisation;
using BELLENO.Core.UI;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// A tab button shown as an icon with a tooltip; the inbox uses a row of them as filters.
    /// </summary>
    public class IconAndTooltipTab : MonoBehaviour
    {
        [SerializeField]
        private GameObject _selectedRoot;

        [SerializeField]
        private UIButton _clickable;

        [SerializeField]
        private LocalisedString _tooltip;

        [SerializeField]
        private TooltipBinding _tooltipBinding;

        public bool IsSelected { get; private set; }

        /// <summary>
        /// The button the player presses to pick the tab.
        /// </summary>
        public UIButton Clickable => _clickable;

        /// <summary>
        /// The tab's tooltip text; the inbox shows its key as the filter name.
        /// </summary>
        public LocalisedString Tooltip => _tooltip;

        public TooltipBinding TooltipBinding => _tooltipBinding;

        public void SetSelected(bool selected)
        {
            IsSelected = selected;
            if (_selectedRoot != null)
                _selectedRoot.SetActive(selected);
        }
    }
}
