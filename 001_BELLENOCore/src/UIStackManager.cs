using UnityEngine;

namespace BELLENO.Core
{
    /// <summary>
    /// The menus of the UI, found by the name of their type.
    /// </summary>
    public class UIStackManager
    {
        public static UIStackManager Instance { get; } = new UIStackManager();

        /// <summary>
        /// The loaded menu whose type has this name (shown or hidden); null when none is loaded.
        /// </summary>
        public MonoBehaviour this[string menuName]
        {
            get
            {
                foreach (Object behaviour in Object.FindObjectsOfType(typeof(MonoBehaviour), true))
                {
                    if (behaviour.GetType().Name == menuName)
                        return (MonoBehaviour)behaviour;
                }
                return null;
            }
        }
    }
}
