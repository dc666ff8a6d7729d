using UnityEngine;

namespace JALTETOR
{
    public partial class JALTETORLoadingScreen
    {
        /// <summary>
        /// Orders the page's navigable elements once it is shown.
        /// </summary>
        [SerializeField]
        private NavigationAid _navAid;
    }
}
