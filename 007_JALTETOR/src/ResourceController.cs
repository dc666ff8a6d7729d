using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Instantiates prefabs kept in Resources by name.
    /// </summary>
    public static class ResourceController
    {
        /// <summary>
        /// An instance of the Resources prefab of that name, or an empty object of that name when
        /// there is none.
        /// </summary>
        public static GameObject Instantiate(string name)
        {
            GameObject prefab = Resources.Load<GameObject>(name);
            return prefab != null ? Object.Instantiate(prefab) : new GameObject(name);
        }
    }
}
