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
    }
}
