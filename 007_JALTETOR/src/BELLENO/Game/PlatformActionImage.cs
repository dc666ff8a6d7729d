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

        public bool IsVisible()
        {
            return gameObject.activeSelf;
        }

        public void SetVisible(bool visible)
        {
            gameObject.SetActive(visible);
        }

        /// <summary>
        /// Goes back to the image's own action and clears the image shown; the image has nothing to
        /// change back or clear beyond what it shows.
        /// </summary>
        public void RevertAction()
        {
        }

        public void ResetImage()
        {
        }
    }
}
