using UnityEngine;

namespace BELLENO.Core.UI.ScrollView
{
    /// <summary>
    /// The button that takes a scroll view back to its top, shown as an icon with a tooltip.
    /// </summary>
    public class ScrollViewToTop : MonoBehaviour
    {
        [SerializeField]
        private JALTETOR.IconAndTooltipTab _icon;

        public JALTETOR.IconAndTooltipTab Icon => _icon;
    }
}
