using System.Collections.Generic;
using UnityEngine;

namespace BELLENO.Core.Loading
{
    /// <summary>
    /// Spawns objects from prefabs and takes them back into a pool per prefab, so that objects
    /// spawned again and again are reused rather than made anew.
    /// </summary>
    public static class SLoader
    {
        private static readonly Dictionary<GameObject, Stack<GameObject>> _pools = new Dictionary<GameObject, Stack<GameObject>>();
        private static readonly Dictionary<GameObject, GameObject> _prefabOfInstance = new Dictionary<GameObject, GameObject>();

        /// <summary>
        /// An instance of the prefab under parent: one returned to the pool when there is one,
        /// else a new one.
        /// </summary>
        public static GameObject SpawnObject(GameObject prefab, Transform parent)
        {
            if (_pools.TryGetValue(prefab, out Stack<GameObject> pool))
            {
                while (pool.Count > 0)
                {
                    GameObject pooled = pool.Pop();
                    if (pooled == null)
                        continue;
                    pooled.transform.SetParent(parent, false);
                    pooled.SetActive(true);
                    return pooled;
                }
            }
            GameObject instance = Object.Instantiate(prefab, parent);
            _prefabOfInstance[instance] = prefab;
            return instance;
        }

        /// <summary>
        /// Switches the instance off and keeps it for the next spawn of its prefab; an object not
        /// spawned here is destroyed.
        /// </summary>
        public static void ReturnToPool(GameObject instance)
        {
            if (instance == null)
                return;
            if (!_prefabOfInstance.TryGetValue(instance, out GameObject prefab))
            {
                Object.Destroy(instance);
                return;
            }
            instance.SetActive(false);
            if (!_pools.TryGetValue(prefab, out Stack<GameObject> pool))
                _pools[prefab] = pool = new Stack<GameObject>();
            if (!pool.Contains(instance))
                pool.Push(instance);
        }
    }
}
