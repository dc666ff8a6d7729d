/*
 * A struct enumerator that walks an IReadOnlyList<T> by index, so list types can return it from
 * GetEnumerator as a value type.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace BELLENO.Core.Utils
{
    [System.Serializable]
    public struct BELLENOEnumerator<T> : IEnumerator<T>, IEnumerator
    {
        private IReadOnlyList<T> AssociatedArray;
        private int _index;
        private object _current;

        public BELLENOEnumerator(IReadOnlyList<T> array)
        {
            this.AssociatedArray = array;
            _index = 0;
            _current = default(T);
        }

        public void Dispose()
        {
        }

        public bool MoveNext()
        {
            // Count is read again on each step, so items appended during enumeration are visited,
            // and a default-constructed enumerator has no list and throws here.
            if (_index < AssociatedArray.Count)
            {
                _current = AssociatedArray[_index];
                ++_index;
                return true;
            }

            return false;
        }

        public T Current
        {
            // Before the first MoveNext, or after Reset, this returns default(T).
            get{ return (T)(_current); }
        }

        public void Reset()
        {
            _current = default(T);
            _index = 0;
        }

        object IEnumerator.Current
        {
            get { return _current; }
        }
    }
}
