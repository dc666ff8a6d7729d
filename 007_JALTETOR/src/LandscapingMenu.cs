using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The build menu's landscaping tab; each list entry carries a LandscapeBrushData.
    /// </summary>
    public class LandscapingMenu : MonoBehaviour
    {
        /// <summary>
        /// One landscape brush as listed in the menu.
        /// </summary>
        public class LandscapeBrushData
        {
        }
    }
}
