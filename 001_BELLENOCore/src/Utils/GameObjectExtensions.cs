using UnityEngine;

namespace BELLENO.Core
{
    public static class GameObjectExtensions
    {
        /// <summary>
        /// The first T on the object or below it (inactive ones too), else the nearest on a parent; null when none.
        /// </summary>
        public static T GetComponentInChildrenOrAbove<T>(this GameObject gameObject) where T : Component
        {
            T found = gameObject.GetComponentInChildren<T>(true);
            return found != null ? found : gameObject.GetComponentInParent<T>();
        }
    }
}
