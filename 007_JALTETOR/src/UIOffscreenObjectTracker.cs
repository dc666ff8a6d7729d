using UnityEngine;

namespace JALTETOR
{
    /// <summary> Shows markers at the screen edge for tracked objects that are off screen. </summary>
    public class UIOffscreenObjectTracker : MonoBehaviour
    {
        /// <summary> Hides every marker at once, without the hide animation. </summary>
        public void HideImmediately()
        {
            foreach (Transform child in transform)
                child.gameObject.SetActive(false);
        }
    }
}
