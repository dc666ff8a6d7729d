using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The level HUD's inspector panel that hosts the inspector menus.
    /// </summary>
    public class InspectorUI : MonoBehaviour
    {
        /// <summary> The inspector panel's power panel, closed with it. </summary>
        public InspectorUI InspectorPowerPanel;

        /// <summary> Whether the inspector's widgets take pointer hits; a scrolling page turns them off. </summary>
        public static bool CollidersActive { get; private set; } = true;

        public static void SetColliderActivity(bool active)
        {
            CollidersActive = active;
        }

        public void SetRightMenu()
        {
        }

        public void Close()
        {
            gameObject.SetActive(false);
        }
    }
}
