// Stand-in for Unity.Entities' BlobArray, not the real one: only the members this project calls.
using System;

namespace Unity.Entities
{
    /// <summary>An array inside a blob; BlobBuilder.Allocate gives it its elements.</summary>
    public struct BlobArray<T> where T : struct
    {
        internal T[] m_Array;

        public int Length => m_Array?.Length ?? 0;

        public ref T this[int index]
        {
            get
            {
                if ((uint)index >= (uint)Length)
                    throw new IndexOutOfRangeException($"Index {index} is out of range of '{Length}' Length.");
                return ref m_Array[index];
            }
        }

        public T[] ToArray() => m_Array == null ? Array.Empty<T>() : (T[])m_Array.Clone();
    }
}
