using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// Walks the entries of a roster in order: MoveNext steps to the next one and Current holds it.
    /// </summary>
    public struct Roster<T>
    {
        private readonly IReadOnlyList<T> _items;

        private int _index;

        public Roster(IReadOnlyList<T> items)
        {
            _items = items;
            _index = -1;
        }

        public T Current => _items[_index];

        public bool MoveNext()
        {
            if (_items == null || _index + 1 >= _items.Count)
                return false;
            _index++;
            return true;
        }
    }
}
