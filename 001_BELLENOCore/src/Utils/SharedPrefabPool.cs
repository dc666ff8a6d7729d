using System;
using System.Collections.Generic;
using UnityEngine;

namespace BELLENO.Core.Utils
{
    /// <summary>
    /// A pool of instances of one prefab, shared by every user of an owner type: users find it by
    /// that type, spawn instances from it and hand them back.
    /// </summary>
    public class SharedPrefabPool : MustCallDestroy
    {
        private static readonly Dictionary<Type, SharedPrefabPool> _pools = new Dictionary<Type, SharedPrefabPool>();

        private readonly Stack<GameObject> _free = new Stack<GameObject>();
        private GameObject _prefab;

        public SharedPrefabPool()
        {
        }

        public SharedPrefabPool(GameObject prefab)
        {
            _prefab = prefab;
        }

        public static void RegisterPool<TOwner>(SharedPrefabPool pool)
        {
            _pools[typeof(TOwner)] = pool;
        }

        public static bool TryGetPool<TOwner>(out SharedPrefabPool pool)
        {
            return _pools.TryGetValue(typeof(TOwner), out pool) && pool != null;
        }

        /// <summary>
        /// A free instance when there is one, else a new one of the prefab; null without a prefab.
        /// </summary>
        public T Spawn<T>() where T : Component
        {
            GameObject instance = _free.Count > 0 ? _free.Pop() : (_prefab != null ? UnityEngine.Object.Instantiate(_prefab) : null);
            if (instance == null)
                return null;
            instance.SetActive(true);
            return instance.GetComponent<T>();
        }

        public void Return(Component instance)
        {
            if (instance == null)
                return;
            instance.gameObject.SetActive(false);
            _free.Push(instance.gameObject);
        }

        public override void Destroy()
        {
            foreach (var instance in _free)
                UnityEngine.Object.Destroy(instance);
            _free.Clear();
            foreach (var pair in new List<KeyValuePair<Type, SharedPrefabPool>>(_pools))
                if (pair.Value == this)
                    _pools.Remove(pair.Key);
            base.Destroy();
        }
    }
}
