using UnityEngine;

namespace BELLENO.Core
{
    public static class GameObjectExtensions
    {
        /// <summary>
        /// The modifier component T on the object, if it has one.
        /// </summary>
        public static bool TryGetModifier<T>(this GameObject gameObject, out T modifier) where T : Component
        {
            return gameObject.TryGetComponent(out modifier);
        }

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
