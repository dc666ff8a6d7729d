using System;

namespace JALTETOR
{
    /// <summary>
    /// A growable table of rows, addressed by index; rows are handed out by reference so callers
    /// can change them in place.
    /// </summary>
    public class DatabaseTable<T> where T : struct
    {
        private T[] _rows = new T[16];
        private int _count;

        public int Count => _count;

        public int Add(T row)
        {
            if (_count == _rows.Length)
                Array.Resize(ref _rows, _rows.Length * 2);
            _rows[_count] = row;
            return _count++;
        }

        /// <summary>Index of the first row that matches, or -1.</summary>
        public int GetIndex(Func<T, bool> match)
        {
            for (int i = 0; i < _count; i++)
            {
                if (match(_rows[i]))
                    return i;
            }
            return -1;
        }

        public int GetRowRef(int index)
        {
            if ((uint)index >= (uint)_count)
                throw new ArgumentOutOfRangeException(nameof(index));
            return index;
        }

        /// <summary>Appends a copy of the row and returns the copy's index.</summary>
        public int CopyRow(int rowRef)
        {
            return Add(GetRow(rowRef));
        }

        public ref T GetRow(int index)
        {
            if ((uint)index >= (uint)_count)
                throw new ArgumentOutOfRangeException(nameof(index));
            return ref _rows[index];
        }
    }
}
