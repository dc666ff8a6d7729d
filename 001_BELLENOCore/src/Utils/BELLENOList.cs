using Unity.Collections.LowLevel.Unsafe;

// Replacement for List - we can foreach enumerate over BELLENOList without triggering GC alloc

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using Object = UnityEngine.Object;

namespace BELLENO.Core.Utils
{
    /// <summary>
    /// List whose public GetEnumerator returns a struct, so foreach over the concrete type does not
    /// box an enumerator.
    /// </summary>
    [Serializable]
    public class BELLENOList<T> : ITPSEnumerable<T>, IReadOnlyListNoAlloc<T>, IReadOnlyCollection<T>, IReadOnlyList<T>
    {
        private T[] _items;
        private int _size;
        /// <summary>
        /// Version counter for detecting changes to the list while an enumeration is in progress.
        /// </summary>
        private int _version;
        /// <summary>
        /// One empty array is shared by every list of the same T, so an empty list has no storage
        /// of its own.
        /// </summary>
        private static readonly T[] _emptyArray = new T[0];

        public BELLENOList()
        {
            _items = _emptyArray;
        }

        /// <summary>
        /// The allocator of the native list this replaces; a managed list needs none.
        /// </summary>
        public BELLENOList(Unity.Collections.Allocator allocator) : this()
        {
        }

        public BELLENOList(int capacity, Unity.Collections.Allocator allocator)
        {
            _items = capacity > 0 ? new T[capacity] : _emptyArray;
        }

        public int Count 
        {
            get
            {
                return _size;
            }
        }
        public int Capacity
        {
            get
            {
                return _items.Length;
            }
            set
            {
                // Never below Count, so no item is dropped.
                if (value < _size || value == _items.Length)
                    return;
                T[] items = value > 0 ? new T[value] : _emptyArray;
                Array.Copy(_items, items, _size);
                _items = items;
            }
        }

        #region IEnumerable<T>
        /// <summary>
        /// Reached through the interface, where the enumerator gets boxed and allocates;
        /// BELLENOEnumerator avoids that.
        /// </summary>
        IEnumerator<T> System.Collections.Generic.IEnumerable<T>.GetEnumerator()
        {
            return new BELLENOEnumerator<T>(this);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return new BELLENOEnumerator<T>(this);
        }

        /// <summary>
        /// Call sites that bind to this struct-returning overload avoid a heap allocation in
        /// foreach.
        /// </summary>
        public BELLENOEnumerator<T> GetEnumerator()
        {
            return new BELLENOEnumerator<T>(this);
        }

        BELLENOEnumerator<T> ITPSEnumerable<T>.GetEnumerator()
        {
            return new BELLENOEnumerator<T>(this);
        }
        #endregion

        public void Add(T item)
        {
            if (_size == _items.Length)
                EnsureCapacity(_size + 1);
            _items[_size++] = item;
            _version++;
        }

        /// <summary>
        /// Grows _items so that it can hold at least min items.
        /// </summary>
        private void EnsureCapacity(int min)
        {
            if (_items.Length >= min)
                return;
            // Doubles, starting at 4, like List<T>.
            int capacity = _items.Length == 0 ? 4 : _items.Length * 2;
            Capacity = capacity < min ? min : capacity;
        }

        public void Clear()
        {
            if (_size > 0)
                Array.Clear(_items, 0, _size);
            _size = 0;
            _version++;
        }

        public bool Contains(T item)
        {
            return IndexOf(item) >= 0;
        }

        /// <summary>
        /// A random item, or default(T) when the list is empty.
        /// </summary>
        public T RandomItem()
        {
            return _size == 0 ? default(T) : _items[UnityEngine.Random.Range(0, _size)];
        }

        /// <summary>
        /// The items written one a line, each as the given function writes it.
        /// </summary>
        public string Serialise(Func<T, string> toString)
        {
            var builder = new System.Text.StringBuilder();
            for (int i = 0; i < _size; i++)
            {
                builder.AppendLine(toString(_items[i]));
            }
            return builder.ToString();
        }

        public bool Remove(T item)
        {
            int index = IndexOf(item);
            if (index < 0)
                return false;
            RemoveAt(index);
            return true;
        }

        /// <summary>
        /// The index of the first equal item, or -1.
        /// </summary>
        public int IndexOf(T item)
        {
            return Array.IndexOf(_items, item, 0, _size);
        }

        public void Insert(int index, T item)
        {
            if ((uint)index > (uint)_size)
                throw new ArgumentOutOfRangeException(nameof(index));
            if (_size == _items.Length)
                EnsureCapacity(_size + 1);
            if (index < _size)
                Array.Copy(_items, index, _items, index + 1, _size - index);
            _items[index] = item;
            _size++;
            _version++;
        }

        public void RemoveAt(int index)
        {
            if ((uint)index >= (uint)_size)
                throw new ArgumentOutOfRangeException(nameof(index));
            _size--;
            if (index < _size)
                Array.Copy(_items, index + 1, _items, index, _size - index);
            _items[_size] = default(T);
            _version++;
        }

        public T this[int index]
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                if ((uint)index >= (uint)_size)
                    throw new ArgumentOutOfRangeException(nameof(index));
                return _items[index];
            }
            set
            {
                if ((uint)index >= (uint)_size)
                    throw new ArgumentOutOfRangeException(nameof(index));
                _items[index] = value;
                _version++;
            }
        }

        /// <summary>
        /// Adds the item only when it is not already in the list.
        /// </summary>
        public void AddUnique(T item)
        {
            if (!Contains(item))
                Add(item);
        }

        /// <summary>
        /// Adds the item when it is not already in the list; true when it was added.
        /// </summary>
        public bool TryAdd(T item)
        {
            if (Contains(item))
                return false;
            Add(item);
            return true;
        }

        public void AddRange(ITPSEnumerable<T> collection)
        {
            if (collection == null)
                return;
            foreach (T item in collection)
                Add(item);
        }

        /// <summary>
        /// Removes every item that matches, keeping the order of the others; returns how many went.
        /// </summary>
        public int RemoveAll(Predicate<T> match)
        {
            int kept = 0;
            for (int i = 0; i < _size; i++)
            {
                if (!match(_items[i]))
                    _items[kept++] = _items[i];
            }
            int removed = _size - kept;
            if (removed > 0)
            {
                Array.Clear(_items, kept, removed);
                _size = kept;
                _version++;
            }
            return removed;
        }

        /// <summary>
        /// The index of the first matching item, or -1.
        /// </summary>
        public int FindIndex(Predicate<T> match)
        {
            for (int i = 0; i < _size; i++)
            {
                if (match(_items[i]))
                    return i;
            }
            return -1;
        }

        public T Find(Predicate<T> match)
        {
            int index = FindIndex(match);
            return index < 0 ? default(T) : _items[index];
        }
    }

#if false // A repeat of BELLENOEnumerator<T> in BELLENOEnumerator.cs, which is the copy built.
    /// <summary>
    /// A struct, so that each copy has its own position; keep it as a local when enumerating by
    /// hand.
    /// </summary>
    public struct BELLENOEnumerator<T> : IEnumerator<T>
    {
        private readonly BELLENOList<T> _list;
        private int _index;

        public T Current
        {
            get
            {
                return default(T);
            }
        }

        object IEnumerator.Current
        {
            get
            {
                return null;
            }
        }

        public void Reset()
        {

        }

        public BELLENOEnumerator(BELLENOList<T> list)
        {
            _list = list;
            _index = 0;
        }

        public bool MoveNext()
        {
            return false;
        }

        public void Dispose()
        {

        }
    }
#endif
}
