using BELLENO.Core.UI;
using UnityEngine;

namespace JALTETOR
{
    public partial class OverviewHubMenu
    {
        [SerializeField]
        private UINavigationFocus _closeButton;

        /// <summary>
        /// This gives read-only access to the close button assigned in the inspector.
        /// </summary>
        public UINavigationFocus CloseButton => _closeButton;
    }
}
