using System;
using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// The floor areas linked to an area (such as its entrance areas), keyed by ID, enumerable with a filter
    /// without allocating a list.
    /// </summary>
    public class FloorAreaInstanceDictArray<T> where T : FloorAreaInstance
    {
        /// <summary>
        /// The dictionary gives lookup by ID and the list keeps insertion order for enumeration.
        /// Both must hold the same items.
        /// </summary>
        private readonly Dictionary<int, T> _byId = new Dictionary<int, T>();
        private readonly List<T> _items = new List<T>();

        public int Count => _items.Count;

        public void Add(T item)
        {
            // Null items and duplicate IDs are ignored, so the first item added with an ID stays.
            if (item == null || _byId.ContainsKey(item.ID))
                return;
            _byId[item.ID] = item;
            _items.Add(item);
        }

        /// <summary>
        /// Returns false for null or for an ID that is not present.
        /// </summary>
        public bool Remove(T item) => item != null && _byId.Remove(item.ID) && _items.Remove(item);

        public bool TryGetValue(int id, out T item) => _byId.TryGetValue(id, out item);

        public EnumerateWhere Where(Func<T, bool> predicate) => new EnumerateWhere(_items, predicate);

        public EnumerateSelect SelectWhere(Func<T, bool> predicate, Func<T, T> selector) => new EnumerateSelect(_items, predicate, selector);

        /// <summary>
        /// Steps through the areas that pass the predicate.
        /// </summary>
        public struct EnumerateWhere : IDisposable
        {
            /// <summary>
            /// Reads the live list by index, so items added or removed meanwhile change what is
            /// visited.
            /// </summary>
            private readonly List<T> _items;
            private readonly Func<T, bool> _predicate;
            private int _index;

            public EnumerateWhere(List<T> items, Func<T, bool> predicate)
            {
                _items = items;
                _predicate = predicate;
                // Starts before the first item, because MoveNext pre-increments to index 0.
                _index = -1;
                Current = null;
            }

            public T Current { get; private set; }

            public bool MoveNext()
            {
                while (++_index < _items.Count)
                {
                    // A null predicate passes every item.
                    if (_predicate == null || _predicate(_items[_index]))
                    {
                        Current = _items[_index];
                        return true;
                    }
                }
                // Past the end Current is null, and further MoveNext calls keep returning false.
                Current = null;
                return false;
            }

            public void Dispose()
            {
                Current = null;
            }
        }

        /// <summary>
        /// Steps through the selected value of each area that passes the predicate.
        /// </summary>
        public struct EnumerateSelect : IDisposable
        {
            private EnumerateWhere _where;
            private readonly Func<T, T> _selector;

            public EnumerateSelect(List<T> items, Func<T, bool> predicate, Func<T, T> selector)
            {
                _where = new EnumerateWhere(items, predicate);
                _selector = selector;
                Current = null;
            }

            public T Current { get; private set; }

            public bool MoveNext()
            {
                if (!_where.MoveNext())
                {
                    Current = null;
                    return false;
                }
                // A null selector yields the filtered item itself.
                Current = _selector != null ? _selector(_where.Current) : _where.Current;
                return true;
            }

            public void Dispose() => _where.Dispose();
        }
    }
}
