using UnityEngine;

namespace BELLENO.Core
{
    /// <summary>
    /// Shows and hides UI pieces, touching the object only when its state really changes (so no
    /// enable or disable callback runs twice).
    /// </summary>
    public static class UnityUIUtils
    {
        public static void SetActivePerfect(GameObject gameObject, bool active)
        {
            if (gameObject != null && gameObject.activeSelf != active)
                gameObject.SetActive(active);
        }

        /// <summary>
        /// A component is switched on its own, so that the object it shares with others stays as it is.
        /// </summary>
        public static void SetActivePerfect(Behaviour behaviour, bool active)
        {
            if (behaviour != null && behaviour.enabled != active)
                behaviour.enabled = active;
        }
    }
}
