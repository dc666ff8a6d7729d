/*
 * A MonoBehaviour for one job-assignment checkbox cell. It exposes its toggle, tooltip spawner and
 * navigation focus through read-only properties. It also holds the inspector-assigned images for
 * the selected, qualified and unqualified backgrounds and for the tick and cross marks.
 */
using BELLENO.Core.UI;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
    public class StaffJobAssignmentUI_Checkbox : MonoBehaviour
    {
        public Toggle Toggle => _toggle;

        public TooltipSpawner TooltipSpawner => _tooltipSpawner;

        public UINavigationFocus NavigationFocus => _uiNavigationFocus;

        public void SetVisualAndNavigation(bool visible, bool qualified, bool isOn)
        {
        }

        /// <summary>
        /// Assigned in the Unity inspector, and each property above returns its field directly, so
        /// a property is null if its field is left unassigned.
        /// </summary>
        [SerializeField]
        private Toggle _toggle;

        [SerializeField]
        private TooltipSpawner _tooltipSpawner;

        [SerializeField]
        private UINavigationFocus _uiNavigationFocus;

        [SerializeField]
        private Image _selectedBackgroundImage;

        [SerializeField]
        private Image _qualifiedBackgroundImage;

        [SerializeField]
        private Image _unqualifiedBackgroundImage;

        [SerializeField]
        private Image _tickImage;

        [SerializeField]
        private Image _crossImage;
    }
}
