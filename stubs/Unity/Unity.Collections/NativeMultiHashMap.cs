// Stand-in for Unity.Collections' NativeMultiHashMap (over a Dictionary of lists), not the real one: only the members this project calls.
using System;
using System.Collections.Generic;
using Unity.Jobs;

namespace Unity.Collections
{
    /// <summary>A map from a key to several values; copies of it share the same entries.</summary>
    public struct NativeMultiHashMap<TKey, TValue> : IDisposable
        where TKey : struct, IEquatable<TKey>
        where TValue : struct
    {
        Dictionary<TKey, List<TValue>> m_Map;

        public NativeMultiHashMap(int capacity, Allocator allocator)
        {
            m_Map = new Dictionary<TKey, List<TValue>>(capacity);
        }

        Dictionary<TKey, List<TValue>> Map => m_Map ?? throw new ObjectDisposedException("The NativeMultiHashMap has been deallocated, it is not allowed to access it");

        public bool IsCreated => m_Map != null;

        public int Count()
        {
            int count = 0;
            foreach (var values in Map.Values)
                count += values.Count;
            return count;
        }

        public void Add(TKey key, TValue item)
        {
            if (!Map.TryGetValue(key, out var values))
                Map.Add(key, values = new List<TValue>());
            values.Add(item);
        }

        public int Remove(TKey key)
        {
            if (!Map.Remove(key, out var values))
                return 0;
            return values.Count;
        }

        public bool ContainsKey(TKey key) => Map.ContainsKey(key);

        public Enumerator GetValuesForKey(TKey key) => new Enumerator(Map.TryGetValue(key, out var values) ? values.ToArray() : Array.Empty<TValue>());

        /// <summary>The values of one key, as they were when GetValuesForKey was called.</summary>
        public struct Enumerator : IEnumerator<TValue>
        {
            readonly TValue[] m_Values;
            int m_Index;

            internal Enumerator(TValue[] values)
            {
                m_Values = values;
                m_Index = -1;
            }

            public TValue Current => m_Values[m_Index];

            object System.Collections.IEnumerator.Current => Current;

            public bool MoveNext() => ++m_Index < m_Values.Length;

            public void Reset() => m_Index = -1;

            public void Dispose()
            {
            }

            public Enumerator GetEnumerator() => this;
        }

        public void Clear() => Map.Clear();

        public void Dispose() => m_Map = null;

        public JobHandle Dispose(JobHandle inputDeps)
        {
            // Frees at once, not in a job after inputDeps; other copies keep their entries.
            m_Map = null;
            return inputDeps;
        }
    }
}
