using System.Collections.Generic;

namespace BELLENO.Core.Utils
{
    /// <summary>
    /// Reuses arrays by length: Allocate hands out a freed array of that length when there is one,
    /// Free takes an array back.
    /// </summary>
    public class ArrayPool<T>
    {
        private readonly Dictionary<int, Stack<T[]>> _free = new Dictionary<int, Stack<T[]>>();

        public T[] Allocate(int length)
        {
            if (_free.TryGetValue(length, out var arrays) && arrays.Count > 0)
                return arrays.Pop();
            return new T[length];
        }

        public void Free(T[] array)
        {
            if (array == null)
                return;
            System.Array.Clear(array, 0, array.Length);
            if (!_free.TryGetValue(array.Length, out var arrays))
                _free[array.Length] = arrays = new Stack<T[]>();
            arrays.Push(array);
        }
    }
}
