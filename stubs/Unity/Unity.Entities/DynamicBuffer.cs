// Stand-in for Unity.Entities' DynamicBuffer, not the real one: only the members this project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using Unity.Collections;

namespace Unity.Entities
{
    /// <summary>A view of one entity's buffer; copies of it see the same elements.</summary>
    public struct DynamicBuffer<T> : IEnumerable<T> where T : struct
    {
        readonly BufferStorage<T> m_Storage;
        /// <summary>
        /// Writes are never refused when this flag is set, unlike Unity, whose safety checks throw
        /// on writing to a read-only buffer.
        /// </summary>
        readonly bool m_IsReadOnly;

        internal DynamicBuffer(BufferStorage<T> storage, bool isReadOnly = false)
        {
            m_Storage = storage;
            m_IsReadOnly = isReadOnly;
        }

        BufferStorage<T> Storage => m_Storage ?? throw new InvalidOperationException("The DynamicBuffer has not been created.");

        public bool IsCreated => m_Storage != null;

        public int Length
        {
            get => Storage.Length;
            set => ResizeUninitialized(value);
        }

        public int Capacity
        {
            get => Storage.Items.Length;
            set => Storage.EnsureCapacity(value);
        }

        public bool IsEmpty => Length == 0;

        public T this[int index]
        {
            get
            {
                CheckBounds(index);
                return Storage.Items[index];
            }
            set
            {
                CheckBounds(index);
                Storage.Items[index] = value;
            }
        }

        void CheckBounds(int index)
        {
            if ((uint)index >= (uint)Storage.Length)
                throw new IndexOutOfRangeException($"Index {index} is out of range in DynamicBuffer of '{Storage.Length}' Length.");
        }

        public ref T ElementAt(int index)
        {
            CheckBounds(index);
            return ref Storage.Items[index];
        }

        public int Add(T elem)
        {
            var s = Storage;
            s.EnsureCapacity(s.Length + 1);
            s.Items[s.Length] = elem;
            return s.Length++;
        }

        public void AddRange(NativeArray<T> newElems)
        {
            for (int i = 0; i < newElems.Length; i++)
                Add(newElems[i]);
        }

        public void Insert(int index, T elem)
        {
            var s = Storage;
            if ((uint)index > (uint)s.Length)
                throw new IndexOutOfRangeException($"Index {index} is out of range in DynamicBuffer of '{s.Length}' Length.");
            s.EnsureCapacity(s.Length + 1);
            Array.Copy(s.Items, index, s.Items, index + 1, s.Length - index);
            s.Items[index] = elem;
            s.Length++;
        }

        public void RemoveAt(int index) => RemoveRange(index, 1);

        public void RemoveRange(int index, int count)
        {
            var s = Storage;
            if (count == 0)
                return;
            if (index < 0 || count < 0 || index + count > s.Length)
                throw new IndexOutOfRangeException($"Range {index}+{count} is out of range in DynamicBuffer of '{s.Length}' Length.");
            Array.Copy(s.Items, index + count, s.Items, index, s.Length - index - count);
            s.Length -= count;
            Array.Clear(s.Items, s.Length, count);
        }

        public void RemoveAtSwapBack(int index)
        {
            CheckBounds(index);
            var s = Storage;
            s.Items[index] = s.Items[s.Length - 1];
            s.Length--;
            s.Items[s.Length] = default;
        }

        public void Clear()
        {
            var s = Storage;
            Array.Clear(s.Items, 0, s.Length);
            s.Length = 0;
        }

        public void ResizeUninitialized(int length)
        {
            var s = Storage;
            s.EnsureCapacity(length);
            if (length < s.Length)
                Array.Clear(s.Items, length, s.Length - length);
            s.Length = length;
        }

        public void EnsureCapacity(int length) => Storage.EnsureCapacity(length);

        public void CopyFrom(DynamicBuffer<T> v)
        {
            var src = v.Storage;
            ResizeUninitialized(src.Length);
            Array.Copy(src.Items, Storage.Items, src.Length);
        }

        public void CopyFrom(NativeArray<T> v)
        {
            ResizeUninitialized(v.Length);
            for (int i = 0; i < v.Length; i++)
                Storage.Items[i] = v[i];
        }

        public void CopyFrom(T[] v)
        {
            ResizeUninitialized(v.Length);
            Array.Copy(v, Storage.Items, v.Length);
        }

        /// <summary>An array over the buffer's own elements: writes through it change the buffer.</summary>
        public NativeArray<T> AsNativeArray() => new NativeArray<T>(Storage.Items, 0, Storage.Length);

        public NativeArray<T> ToNativeArray(Allocator allocator)
        {
            var array = new NativeArray<T>(Storage.Length, allocator);
            for (int i = 0; i < Storage.Length; i++)
                array[i] = Storage.Items[i];
            return array;
        }

        /// <summary>
        /// Unity can reinterpret to any element type of the same size. This stub only returns
        /// itself for the same type and throws otherwise.
        /// </summary>
        public DynamicBuffer<U> Reinterpret<U>() where U : struct
        {
            if (typeof(U) == typeof(T))
                return (DynamicBuffer<U>)(object)this;
            throw new NotSupportedException($"Reinterpret from {typeof(T)} to {typeof(U)} is not supported by this stand-in.");
        }

        public Enumerator GetEnumerator() => new Enumerator(this);

        IEnumerator<T> IEnumerable<T>.GetEnumerator() => GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public struct Enumerator : IEnumerator<T>
        {
            readonly DynamicBuffer<T> m_Buffer;
            int m_Index;

            internal Enumerator(DynamicBuffer<T> buffer)
            {
                m_Buffer = buffer;
                m_Index = -1;
            }

            public T Current => m_Buffer[m_Index];

            object IEnumerator.Current => Current;

            public bool MoveNext() => ++m_Index < m_Buffer.Length;

            public void Reset() => m_Index = -1;

            public void Dispose()
            {
            }
        }
    }
}
