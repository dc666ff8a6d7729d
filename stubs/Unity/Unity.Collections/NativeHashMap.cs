// Stand-in for Unity.Collections' NativeHashMap (over a Dictionary), not the real one: only the members this project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Jobs;

namespace Unity.Collections
{
    /// <summary>A hash map; copies of it share the same entries, as with the real one.</summary>
    public struct NativeHashMap<TKey, TValue> : IDisposable, IEnumerable<KeyValue<TKey, TValue>>
        where TKey : struct, IEquatable<TKey>
        where TValue : struct
    {
        Dictionary<TKey, TValue> m_Map;

        public NativeHashMap(int capacity, Allocator allocator)
        {
            m_Map = new Dictionary<TKey, TValue>(capacity);
        }

        Dictionary<TKey, TValue> Map => m_Map ?? throw new ObjectDisposedException("The NativeHashMap has been deallocated, it is not allowed to access it");

        public bool IsCreated => m_Map != null;

        public bool IsEmpty => Map.Count == 0;

        public int Capacity
        {
            get => Math.Max(Map.Count, Map.EnsureCapacity(0));
            set => Map.EnsureCapacity(value);
        }

        public int Count() => Map.Count;

        public TValue this[TKey key]
        {
            get
            {
                if (Map.TryGetValue(key, out var value))
                    return value;
                throw new ArgumentException($"Key: {key} is not present in the NativeHashMap.");
            }
            set => Map[key] = value;
        }

        public bool TryAdd(TKey key, TValue item) => Map.TryAdd(key, item);

        public void Add(TKey key, TValue item)
        {
            if (!Map.TryAdd(key, item))
                throw new ArgumentException($"An item with the same key has already been added: {key}");
        }

        public bool Remove(TKey key) => Map.Remove(key);

        public bool TryGetValue(TKey key, out TValue item) => Map.TryGetValue(key, out item);

        public bool ContainsKey(TKey key) => Map.ContainsKey(key);

        public void Clear() => Map.Clear();

        public void Dispose() => m_Map = null;

        public JobHandle Dispose(JobHandle inputDeps)
        {
            // Frees at once, not in a job after inputDeps.
            m_Map = null;
            return inputDeps;
        }

        public IEnumerator<KeyValue<TKey, TValue>> GetEnumerator()
        {
            foreach (var pair in Map)
                yield return new KeyValue<TKey, TValue>(pair.Key, pair.Value);
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public ParallelWriter AsParallelWriter() => new ParallelWriter(this);

        public struct ParallelWriter
        {
            NativeHashMap<TKey, TValue> m_Map;

            internal ParallelWriter(NativeHashMap<TKey, TValue> map)
            {
                m_Map = map;
            }

            public bool TryAdd(TKey key, TValue item)
            {
                // This grows past Capacity; the real parallel writer cannot resize and fails once
                // the map is full.
                lock (m_Map.m_Map)
                    return m_Map.TryAdd(key, item);
            }
        }
    }
}
