using System;
using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// A first-in first-out queue that can be walked without taking items out.
    /// </summary>
    public class NativeQueueEx<T> where T : struct
    {
        private readonly Queue<T> _items = new Queue<T>();

        public int Count => _items.Count;

        public void Enqueue(T item) => _items.Enqueue(item);

        public T Dequeue() => _items.Dequeue();

        /// <summary> The items as they stand, oldest first. </summary>
        public Enumerator GetEnumerator() => new Enumerator(_items.ToArray());

        public struct Enumerator : IDisposable
        {
            private readonly T[] _values;
            private int _index;

            internal Enumerator(T[] values)
            {
                _values = values;
                _index = -1;
            }

            public T Current => _values[_index];

            public bool MoveNext() => ++_index < _values.Length;

            public void Dispose()
            {
            }
        }
    }
}
