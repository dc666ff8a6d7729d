using System.Collections.Generic;

namespace BELLENO.Core
{
    /// <summary>
    /// List operations that tolerate a missing (null) list: they then do nothing.
    /// </summary>
    public static class ListExtensions
    {
        public static List<T> SafeAdd<T>(this List<T> list, T item)
        {
            list?.Add(item);
            return list;
        }

        /// <summary>
        /// Adds the item unless the list holds it already.
        /// </summary>
        public static List<T> SafeAddUniqueComponent<T>(this List<T> list, T item)
        {
            if (list != null && !list.Contains(item))
                list.Add(item);
            return list;
        }

        public static bool SafeRemove<T>(this List<T> list, T item)
        {
            return list != null && list.Remove(item);
        }
    }
}
