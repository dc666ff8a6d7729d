using System;
using System.Collections;
using System.Collections.Generic;

namespace BELLENO.Core.Utils
{
    /// <summary>
    /// A growable array kept as a struct in save data: Length items of a buffer that doubles when
    /// full. Copies share the buffer.
    /// </summary>
    [Serializable]
    public struct DynamicArray<T> : IEnumerable<T>
    {
        private T[] _items;
        private int _length;

        public DynamicArray(int capacity)
        {
            _items = new T[Math.Max(capacity, 0)];
            _length = 0;
        }

        public DynamicArray(IEnumerable<T> items)
        {
            _items = new List<T>(items ?? Array.Empty<T>()).ToArray();
            _length = _items.Length;
        }

        /// <summary>
        /// Setting it grows the buffer as needed; items past a shortened length are cleared.
        /// </summary>
        public int Length
        {
            get => _length;
            set
            {
                if (value < 0)
                    throw new ArgumentOutOfRangeException(nameof(value));
                EnsureCapacity(value);
                if (value < _length)
                    Array.Clear(_items, value, _length - value);
                _length = value;
            }
        }

        /// <summary>
        /// A saved array taken as the dynamic array's items.
        /// </summary>
        public static implicit operator DynamicArray<T>(T[] items) => new DynamicArray<T>(items);

        public T this[int index]
        {
            get
            {
                if ((uint)index >= (uint)_length)
                    throw new IndexOutOfRangeException();
                return _items[index];
            }
            set
            {
                if ((uint)index >= (uint)_length)
                    throw new IndexOutOfRangeException();
                _items[index] = value;
            }
        }

        public void Add(T item)
        {
            EnsureCapacity(_length + 1);
            _items[_length++] = item;
        }

        /// <summary>
        /// Appends a default element and returns a reference to it, so the caller fills it in place.
        /// </summary>
        public ref T Add()
        {
            EnsureCapacity(_length + 1);
            _items[_length] = default;
            return ref _items[_length++];
        }

        public int IndexOf(T item)
        {
            return _items == null ? -1 : Array.IndexOf(_items, item, 0, _length);
        }

        public bool Contains(T item)
        {
            return _items != null && Array.IndexOf(_items, item, 0, _length) >= 0;
        }

        public void Clear()
        {
            Length = 0;
        }

        private void EnsureCapacity(int capacity)
        {
            if (_items == null)
                _items = new T[Math.Max(capacity, 2)];
            else if (_items.Length < capacity)
                Array.Resize(ref _items, Math.Max(capacity, _items.Length * 2));
        }

        public IEnumerator<T> GetEnumerator()
        {
            for (int i = 0; i < _length; i++)
                yield return _items[i];
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
