// Stand-in for Unity.Collections' NativeArray (over a managed array), not the real one: only the members this project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using Unity.Jobs;

namespace Unity.Collections
{
    /// <summary>A fixed-length array; copies of it share the same elements, as with the real one.</summary>
    public struct NativeArray<T> : IDisposable, IEnumerable<T>, IEquatable<NativeArray<T>> where T : struct
    {
        T[] m_Array;
        int m_Offset;
        int m_Length;

        public NativeArray(int length, Allocator allocator, NativeArrayOptions options = NativeArrayOptions.ClearMemory)
        {
            if (length < 0)
                throw new ArgumentOutOfRangeException(nameof(length), "Length must be >= 0");
            m_Array = new T[length];
            m_Offset = 0;
            m_Length = length;
        }

        public NativeArray(T[] array, Allocator allocator)
        {
            if (array == null)
                throw new ArgumentNullException(nameof(array));
            m_Array = (T[])array.Clone();
            m_Offset = 0;
            m_Length = array.Length;
        }

        public NativeArray(NativeArray<T> array, Allocator allocator)
        {
            m_Array = array.ToArray();
            m_Offset = 0;
            m_Length = m_Array.Length;
        }

        /// <summary>A view over part of an existing managed array, without copying.</summary>
        internal NativeArray(T[] array, int offset, int length)
        {
            m_Array = array;
            m_Offset = offset;
            m_Length = length;
        }

        public int Length => m_Length;

        public bool IsCreated => m_Array != null;

        public T this[int index]
        {
            get
            {
                CheckIndex(index);
                return m_Array[m_Offset + index];
            }
            set
            {
                CheckIndex(index);
                m_Array[m_Offset + index] = value;
            }
        }

        internal ref T ElementAt(int index)
        {
            CheckIndex(index);
            return ref m_Array[m_Offset + index];
        }

        void CheckIndex(int index)
        {
            if (m_Array == null)
                throw new ObjectDisposedException("The NativeArray has been deallocated, it is not allowed to access it");
            if ((uint)index >= (uint)m_Length)
                throw new IndexOutOfRangeException($"Index {index} is out of range of '{m_Length}' Length.");
        }

        public void Dispose()
        {
            // Only this copy loses the elements; other copies still read them, while the real
            // array, with safety checks on, makes every copy throw.
            m_Array = null;
            m_Length = 0;
        }

        public JobHandle Dispose(JobHandle inputDeps)
        {
            // Frees at once; the real array schedules the free as a job after inputDeps and
            // returns that job's handle.
            Dispose();
            return inputDeps;
        }

        /// <summary>The same elements seen as another element type; this stand-in only does it for the same type.</summary>
        public NativeArray<U> Reinterpret<U>() where U : struct
        {
            if (typeof(U) == typeof(T))
                return (NativeArray<U>)(object)this;
            throw new NotSupportedException($"Reinterpret from {typeof(T)} to {typeof(U)} is not supported by this stand-in.");
        }

        public T[] ToArray()
        {
            var result = new T[m_Length];
            if (m_Length > 0)
                Array.Copy(m_Array, m_Offset, result, 0, m_Length);
            return result;
        }

        public void CopyFrom(T[] array)
        {
            if (array.Length != m_Length)
                throw new ArgumentException("source and destination length must be the same");
            Array.Copy(array, 0, m_Array, m_Offset, m_Length);
        }

        public void CopyFrom(NativeArray<T> array) => CopyFrom(array.ToArray());

        public void CopyTo(T[] array)
        {
            if (array.Length != m_Length)
                throw new ArgumentException("source and destination length must be the same");
            Array.Copy(m_Array, m_Offset, array, 0, m_Length);
        }

        public void CopyTo(NativeArray<T> array) => array.CopyFrom(this);

        public static void Copy(NativeArray<T> src, NativeArray<T> dst, int length) => Array.Copy(src.m_Array, src.m_Offset, dst.m_Array, dst.m_Offset, length);

        public static void Copy(NativeArray<T> src, int srcIndex, NativeArray<T> dst, int dstIndex, int length) => Array.Copy(src.m_Array, src.m_Offset + srcIndex, dst.m_Array, dst.m_Offset + dstIndex, length);

        public static void Copy(T[] src, NativeArray<T> dst) => dst.CopyFrom(src);

        public static void Copy(NativeArray<T> src, T[] dst) => src.CopyTo(dst);

        public ReadOnlySpan<T> AsReadOnlySpan() => m_Array == null ? ReadOnlySpan<T>.Empty : new ReadOnlySpan<T>(m_Array, m_Offset, m_Length);

        public Span<T> AsSpan() => m_Array == null ? Span<T>.Empty : new Span<T>(m_Array, m_Offset, m_Length);

        public Enumerator GetEnumerator() => new Enumerator(this);

        IEnumerator<T> IEnumerable<T>.GetEnumerator() => GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public bool Equals(NativeArray<T> other) => m_Array == other.m_Array && m_Offset == other.m_Offset && m_Length == other.m_Length;

        public override bool Equals(object obj) => obj is NativeArray<T> other && Equals(other);

        public override int GetHashCode() => HashCode.Combine(m_Array, m_Offset, m_Length);

        public static bool operator ==(NativeArray<T> left, NativeArray<T> right) => left.Equals(right);

        public static bool operator !=(NativeArray<T> left, NativeArray<T> right) => !left.Equals(right);

        public struct Enumerator : IEnumerator<T>
        {
            readonly NativeArray<T> m_Array;
            int m_Index;

            public Enumerator(ref NativeArray<T> array)
            {
                m_Array = array;
                m_Index = -1;
            }

            internal Enumerator(NativeArray<T> array)
            {
                m_Array = array;
                m_Index = -1;
            }

            public T Current => m_Array[m_Index];

            object IEnumerator.Current => Current;

            public bool MoveNext() => ++m_Index < m_Array.Length;

            public void Reset() => m_Index = -1;

            public void Dispose()
            {
            }
        }
    }
}
