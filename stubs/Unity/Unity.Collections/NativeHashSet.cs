// Stand-in for Unity.Collections' NativeHashSet (over a HashSet), not the real one: only the members this project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using Unity.Jobs;

namespace Unity.Collections
{
    /// <summary>A hash set; copies of it share the same items, as with the real one.</summary>
    public struct NativeHashSet<T> : IDisposable, IEnumerable<T> where T : unmanaged, IEquatable<T>
    {
        HashSet<T> m_Set;

        public NativeHashSet(int capacity, Allocator allocator)
        {
            m_Set = new HashSet<T>(capacity);
        }

        HashSet<T> Set => m_Set ?? throw new ObjectDisposedException("The NativeHashSet has been deallocated, it is not allowed to access it");

        public bool IsCreated => m_Set != null;

        public bool IsEmpty => Set.Count == 0;

        public int Count() => Set.Count;

        public bool Add(T item) => Set.Add(item);

        public bool Remove(T item) => Set.Remove(item);

        public bool Contains(T item) => Set.Contains(item);

        public void Clear() => Set.Clear();

        public NativeArray<T> ToNativeArray(Allocator allocator)
        {
            var items = new T[Set.Count];
            Set.CopyTo(items);
            return new NativeArray<T>(items, allocator);
        }

        public void Dispose() => m_Set = null;

        public JobHandle Dispose(JobHandle inputDeps)
        {
            m_Set = null;
            return inputDeps;
        }

        public IEnumerator<T> GetEnumerator() => Set.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
