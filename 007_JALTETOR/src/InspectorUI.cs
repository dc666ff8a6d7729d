using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The level HUD's inspector panel that hosts the inspector menus.
    /// </summary>
    public class InspectorUI : MonoBehaviour
    {
        public void SetRightMenu()
        {
        }

        public void Close()
        {
            gameObject.SetActive(false);
        }
    }
}
