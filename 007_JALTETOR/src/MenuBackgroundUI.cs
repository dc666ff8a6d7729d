using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The backdrop shown behind menus and dialogs, in one of several styles.
    /// </summary>
    public class MenuBackgroundUI : MonoBehaviour
    {
        public enum EStyle
        {
            None,
        }

        /// <summary>
        /// Takes the backdrop away again, leaving the screen behind the menu as it was.
        /// </summary>
        public void RevertBackground()
        {
            gameObject.SetActive(false);
        }
    }
}
