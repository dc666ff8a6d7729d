using UnityEngine;

namespace JALTETOR
{
    public static class GameObjectPoolExtensions
    {
        /// <summary>
        /// Puts a pooled instance back: it is switched off until it is handed out again.
        /// </summary>
        public static void ReturnToPool(this GameObject gameObject)
        {
            if (gameObject != null)
                gameObject.SetActive(false);
        }
    }
}
