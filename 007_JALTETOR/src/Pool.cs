using System.Collections;
using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// Reuses short-lived objects (lists above all): Get takes one from the pool or makes one,
    /// Return clears a collection, puts it back and nulls the caller's reference.
    /// </summary>
    public static class Pool
    {
        private static class Store<T> where T : class, new()
        {
            public static readonly Stack<T> Free = new Stack<T>();
        }

        public static T Get<T>() where T : class, new()
        {
            lock (Store<T>.Free)
                return Store<T>.Free.Count > 0 ? Store<T>.Free.Pop() : new T();
        }

        public static void Return<T>(ref T item) where T : class, new()
        {
            if (item == null)
                return;
            if (item is IList list)
                list.Clear();
            lock (Store<T>.Free)
                Store<T>.Free.Push(item);
            item = null;
        }
    }
}
