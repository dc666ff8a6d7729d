using System.Collections.Generic;
using UnityEngine;

namespace BELLENO.Core.Utils
{
    /// <summary>
    /// A pool of instances of one prefab for a level's UI: instances are rented under a parent and
    /// returned one by one or all at once.
    /// </summary>
    public class LevelPrefabPool
    {
        private readonly GameObject _prefab;
        private readonly Stack<GameObject> _free = new Stack<GameObject>();
        private readonly List<GameObject> _rented = new List<GameObject>();

        public LevelPrefabPool(GameObject prefab)
        {
            _prefab = prefab;
        }

        /// <summary>
        /// The pool's prefab when it goes by the given name.
        /// </summary>
        public bool TryGetPrefab(string name, out GameObject prefab)
        {
            prefab = _prefab != null && _prefab.name == name ? _prefab : null;
            return prefab != null;
        }

        public GameObject GetInstance(Transform parent = null)
        {
            GameObject instance = _free.Count > 0 ? _free.Pop() : Object.Instantiate(_prefab);
            if (parent != null)
                instance.transform.SetParent(parent, false);
            instance.SetActive(true);
            _rented.Add(instance);
            return instance;
        }

        public T RentInstance<T>(Transform parent) where T : Component
        {
            return GetInstance(parent).GetComponent<T>();
        }

        public void ReturnInstance(GameObject instance)
        {
            if (instance == null || !_rented.Remove(instance))
                return;
            instance.SetActive(false);
            _free.Push(instance);
        }

        public void ReturnInstance(Component instance)
        {
            if (instance != null)
                ReturnInstance(instance.gameObject);
        }

        public void ReturnInstances()
        {
            for (int i = _rented.Count - 1; i >= 0; i--)
                ReturnInstance(_rented[i]);
        }
    }
}
