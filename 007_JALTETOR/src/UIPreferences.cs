using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The windows of the preferences menu, by name, and the lookup of their parts by name.
    /// </summary>
    public static class UIPreferences
    {
        /// <summary>
        /// The open preferences window of the given name, or null.
        /// </summary>
        public static GameObject GetWindow(string name)
        {
            return GameObject.Find(name);
        }

        /// <summary>
        /// The component T on the first child (at any depth) of the given name, or null.
        /// </summary>
        public static T GetChildComponentByName<T>(this Transform parent, string childName) where T : Component
        {
            foreach (T component in parent.GetComponentsInChildren<T>(true))
                if (component.gameObject.name == childName)
                    return component;
            return null;
        }
    }
}
