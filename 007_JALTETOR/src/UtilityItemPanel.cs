using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
    /// <summary>
    /// The in-play panel of utility items: the script that moves and uses them, and the button that
    /// opens the panel.
    /// </summary>
    public class UtilityItemPanel : MonoBehaviour
    {
        public MonoBehaviour MoveAndCookScript;
        public Button buttonUtilityItems;
    }
}
