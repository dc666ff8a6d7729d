using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// A view over a list of items taken at one time; loopsOverTime tells whether the items come
    /// round again (a schedule) or are the current ones only.
    /// </summary>
    public struct NativeSlice<T>
    {
        private readonly IReadOnlyList<T> _items;

        public readonly bool LoopsOverTime;

        public NativeSlice(IReadOnlyList<T> items, bool loopsOverTime)
        {
            _items = items;
            LoopsOverTime = loopsOverTime;
        }

        public int Length => _items != null ? _items.Count : 0;

        public bool HasValues => Length > 0;

        public T this[int index] => _items[index];

        /// <summary>
        /// The first item the match accepts, in order.
        /// </summary>
        public bool TryFirst(System.Predicate<T> match, out T result)
        {
            for (int i = 0; i < Length; i++)
            {
                if (match(_items[i]))
                {
                    result = _items[i];
                    return true;
                }
            }
            result = default;
            return false;
        }
    }
}
