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
    public class BELLENOList<T> : ITPSEnumerable<T>, IReadOnlyListNoAlloc<T>, IReadOnlyCollection<T>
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

        public int Count 
        {
            get
            {
                return 0;
            }
        }
        public int Capacity
        {
            get
            {
                return 0;
            }
            set
            {
                
            }
        }

        #region IEnumerable<T>
        /// <summary>
        /// Reached through the interface, where the enumerator gets boxed and allocates;
        /// BELLENOEnumerator avoids that.
        /// </summary>
        IEnumerator<T> System.Collections.Generic.IEnumerable<T>.GetEnumerator()
        {
            return null;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return null;
        }

        /// <summary>
        /// Call sites that bind to this struct-returning overload avoid a heap allocation in
        /// foreach.
        /// </summary>
        public BELLENOEnumerator<T> GetEnumerator()
        {
            return new BELLENOEnumerator<T>();
        }

        BELLENOEnumerator<T> ITPSEnumerable<T>.GetEnumerator()
        {
            return new BELLENOEnumerator<T>();
        }
        #endregion

        public void Add(T item)
        {
            
        }

        /// <summary>
        /// Grows _items so that it can hold at least min items.
        /// </summary>
        private void EnsureCapacity(int min)
        {

        }

        public void Clear()
        {
            
        }

        public bool Contains(T item)
        {
            return false;
        }

        public T RandomItem()
        {
            return default(T);
        }

        public bool Remove(T item)
        {
            return false;
        }

        public int IndexOf(T item)
        {
            return 0;
        }

        public void Insert(int index, T item)
        {

        }

        public void RemoveAt(int index)
        {

        }

        public T this[int index]
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                return default(T);
            }
            set
            {
            }
        }

        /// <summary>
        /// Adds the item only when it is not already in the list.
        /// </summary>
        public void AddUnique(T item)
        {

        }

        public void AddRange(ITPSEnumerable<T> collection)
        {
        }

        public int RemoveAll(Predicate<T> match)
        {
            return 0;
        }

        public int FindIndex(Predicate<T> match)
        {
            return 0;
        }

        public T Find(Predicate<T> match)
        {
            return default(T);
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
