using System.Collections.Generic;
using UnityEngine;

namespace BELLENO.Core.Utils
{
    /// <summary>
    /// A pool of up to a fixed number of instances of one prefab under a parent.
    /// </summary>
    public class PrefabPool
    {
        private readonly Transform _parent;
        private readonly GameObject _prefab;
        private readonly IPrefabPoolDestroyHandler _destroyHandler;
        private readonly int _maxSize;
        private readonly Stack<GameObject> _free = new Stack<GameObject>();

        public PrefabPool(Transform parent, GameObject prefab, IPrefabPoolDestroyHandler destroyHandler, int maxSize)
        {
            _parent = parent;
            _prefab = prefab;
            _destroyHandler = destroyHandler;
            _maxSize = maxSize;
        }

        public T Get<T>() where T : Component
        {
            GameObject instance = _free.Count > 0 ? _free.Pop() : Object.Instantiate(_prefab, _parent);
            instance.SetActive(true);
            return instance.GetComponent<T>();
        }

        /// <summary>
        /// Destroys the instances kept for reuse.
        /// </summary>
        public void Dispose()
        {
            while (_free.Count > 0)
                Object.Destroy(_free.Pop());
        }

        /// <summary>
        /// Keeps the instance for reuse while the pool has room; past that, the destroy handler
        /// gets it.
        /// </summary>
        public void Return(Component instance)
        {
            if (instance == null)
                return;
            if (_free.Count < _maxSize)
            {
                instance.gameObject.SetActive(false);
                _free.Push(instance.gameObject);
            }
            else if (_destroyHandler != null)
                _destroyHandler.Destroy(instance.gameObject);
            else
                Object.Destroy(instance.gameObject);
        }
    }
}
