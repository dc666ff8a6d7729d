// Stand-in for Unity.Collections' NativeList (over a managed array), not the real one: only the members this project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using Unity.Jobs;

namespace Unity.Collections
{
    /// <summary>A growable list; copies of it share the same elements, as with the real one.</summary>
    public struct NativeList<T> : IDisposable, IEnumerable<T> where T : struct
    {
        sealed class Data
        {
            public T[] Items;
            public int Length;
        }

        Data m_Data;

        public NativeList(Allocator allocator) : this(1, allocator)
        {
        }

        public NativeList(int initialCapacity, Allocator allocator)
        {
            m_Data = new Data { Items = new T[Math.Max(initialCapacity, 1)] };
        }

        Data Checked => m_Data ?? throw new ObjectDisposedException("The NativeList has been deallocated, it is not allowed to access it");

        public bool IsCreated => m_Data != null;

        public bool IsEmpty => Length == 0;

        public int Length
        {
            get => Checked.Length;
            set => Resize(value, NativeArrayOptions.ClearMemory);
        }

        public int Capacity
        {
            get => Checked.Items.Length;
            set => SetCapacity(value);
        }

        public T this[int index]
        {
            get
            {
                CheckIndex(index);
                return m_Data.Items[index];
            }
            set
            {
                CheckIndex(index);
                m_Data.Items[index] = value;
            }
        }

        void CheckIndex(int index)
        {
            if ((uint)index >= (uint)Checked.Length)
                throw new IndexOutOfRangeException($"Index {index} is out of range in NativeList of '{m_Data.Length}' Length.");
        }

        public ref T ElementAt(int index)
        {
            CheckIndex(index);
            return ref m_Data.Items[index];
        }

        void SetCapacity(int capacity)
        {
            var d = Checked;
            if (capacity < d.Length)
                throw new ArgumentOutOfRangeException(nameof(capacity));
            if (capacity != d.Items.Length)
                Array.Resize(ref d.Items, Math.Max(capacity, 1));
        }

        void Grow(int needed)
        {
            var d = Checked;
            if (needed > d.Items.Length)
                Array.Resize(ref d.Items, Math.Max(needed, d.Items.Length * 2));
        }

        public void Add(in T value)
        {
            var d = Checked;
            Grow(d.Length + 1);
            d.Items[d.Length++] = value;
        }

        public void AddRange(NativeArray<T> array)
        {
            for (int i = 0; i < array.Length; i++)
                Add(array[i]);
        }

        public void RemoveAt(int index) => RemoveRange(index, 1);

        public void RemoveRange(int index, int count)
        {
            var d = Checked;
            if (index < 0 || count < 0 || index + count > d.Length)
                throw new ArgumentOutOfRangeException(nameof(index));
            Array.Copy(d.Items, index + count, d.Items, index, d.Length - index - count);
            d.Length -= count;
            Array.Clear(d.Items, d.Length, count);
        }

        public void RemoveAtSwapBack(int index)
        {
            CheckIndex(index);
            var d = m_Data;
            d.Items[index] = d.Items[d.Length - 1];
            d.Items[--d.Length] = default;
        }

        public void Clear()
        {
            var d = Checked;
            Array.Clear(d.Items, 0, d.Length);
            d.Length = 0;
        }

        public void Resize(int length, NativeArrayOptions options)
        {
            // The option is ignored: new elements always come out default, while the real list
            // leaves them uninitialized with UninitializedMemory.
            var d = Checked;
            Grow(length);
            if (length < d.Length)
                Array.Clear(d.Items, length, d.Length - length);
            d.Length = length;
        }

        public void ResizeUninitialized(int length) => Resize(length, NativeArrayOptions.UninitializedMemory);

        public bool Contains<U>(U value) where U : IEquatable<T> => IndexOf(value) >= 0;

        public int IndexOf<U>(U value) where U : IEquatable<T>
        {
            var d = Checked;
            for (int i = 0; i < d.Length; i++)
                if (value.Equals(d.Items[i]))
                    return i;
            return -1;
        }

        /// <summary>An array over the list's own elements, valid until the list grows.</summary>
        public NativeArray<T> AsArray() => new NativeArray<T>(Checked.Items, 0, m_Data.Length);

        public NativeArray<T> ToArray(Allocator allocator) => new NativeArray<T>(AsArray(), allocator);

        public T[] ToArray() => AsArray().ToArray();

        public NativeArray<T> ToNativeArray(Allocator allocator) => ToArray(allocator);

        public void CopyFrom(NativeArray<T> array)
        {
            Clear();
            AddRange(array);
        }

        public void Sort<U>(U comparer) where U : IComparer<T> => Array.Sort(Checked.Items, 0, m_Data.Length, comparer);

        /// <summary>
        /// Only this copy loses the data; other copies still see it, unlike the real list under
        /// safety checks.
        /// </summary>
        public void Dispose() => m_Data = null;

        public JobHandle Dispose(JobHandle inputDeps)
        {
            m_Data = null;
            return inputDeps;
        }

        public static implicit operator NativeArray<T>(NativeList<T> nativeList) => nativeList.AsArray();

        public NativeArray<T>.Enumerator GetEnumerator() => AsArray().GetEnumerator();

        IEnumerator<T> IEnumerable<T>.GetEnumerator() => GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public ParallelWriter AsParallelWriter() => new ParallelWriter(this);

        public struct ParallelWriter
        {
            NativeList<T> m_List;

            internal ParallelWriter(NativeList<T> list)
            {
                m_List = list;
            }

            public void AddNoResize(T value)
            {
                // This grows past Capacity; the real AddNoResize never resizes and throws once the
                // list is full.
                lock (m_List.m_Data)
                    m_List.Add(value);
            }
        }
    }
}
