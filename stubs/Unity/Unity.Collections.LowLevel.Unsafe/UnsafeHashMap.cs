// Stand-in for Unity.Collections' UnsafeHashMap (over a Dictionary), not the real one: only the members this project calls.
using System;
using System.Collections.Generic;

namespace Unity.Collections.LowLevel.Unsafe
{
    /// <summary>A hash map without safety checks; copies of it share the same entries.</summary>
    public struct UnsafeHashMap<TKey, TValue> : IDisposable
        where TKey : struct, IEquatable<TKey>
        where TValue : struct
    {
        Dictionary<TKey, TValue> m_Map;

        public UnsafeHashMap(int capacity, Allocator allocator)
        {
            m_Map = new Dictionary<TKey, TValue>(capacity);
        }

        public bool IsCreated => m_Map != null;

        public bool IsEmpty => m_Map.Count == 0;

        public int Count() => m_Map.Count;

        public TValue this[TKey key]
        {
            get => m_Map.TryGetValue(key, out var value) ? value : throw new ArgumentException($"Key: {key} is not present in the UnsafeHashMap.");
            set => m_Map[key] = value;
        }

        public bool TryAdd(TKey key, TValue item) => m_Map.TryAdd(key, item);

        public void Add(TKey key, TValue item) => m_Map.Add(key, item);

        public bool Remove(TKey key) => m_Map.Remove(key);

        public bool TryGetValue(TKey key, out TValue item) => m_Map.TryGetValue(key, out item);

        public bool ContainsKey(TKey key) => m_Map.ContainsKey(key);

        public void Clear() => m_Map.Clear();

        public void Dispose() => m_Map = null;
    }
}
