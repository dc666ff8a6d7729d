using UnityEngine;

namespace BELLENO.Game
{
    /// <summary>
    /// Shows the input prompt image of an action for the current platform.
    /// </summary>
    public class PlatformActionImage : MonoBehaviour
    {
        [System.Serializable]
        public class ActionItem
        {
        }
    }
}
