using System.Collections;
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

        /// <summary>
        /// Finds the first pair the match accepts and hands out its first item.
        /// </summary>
        public static bool TryFind<T1, T2>(this List<(T1, T2)> list, System.Predicate<(T1, T2)> match, out T1 first)
        {
            if (list != null)
            {
                foreach (var pair in list)
                {
                    if (match(pair))
                    {
                        first = pair.Item1;
                        return true;
                    }
                }
            }
            first = default;
            return false;
        }

        /// <summary>
        /// The list's last item, or fallback when the list is null or empty.
        /// </summary>
        public static T LastOr<T>(this List<T> list, T fallback)
        {
            return list != null && list.Count > 0 ? list[list.Count - 1] : fallback;
        }

        public static bool SafeRemove<T>(this List<T> list, T item)
        {
            return list != null && list.Remove(item);
        }

        /// <summary>
        /// True for a missing sequence or one with no element; walks at most the first element.
        /// </summary>
        public static bool IsNullOrEmpty(this IEnumerable source)
        {
            if (source == null)
                return true;
            var enumerator = source.GetEnumerator();
            try
            {
                return !enumerator.MoveNext();
            }
            finally
            {
                (enumerator as System.IDisposable)?.Dispose();
            }
        }

        /// <summary>
        /// Picks one element at random, each with a chance in proportion to the weight the selector gives it;
        /// default for an empty list.
        /// </summary>
        public static T GetRandomIndexOnWeights<T>(this List<T> list, System.Func<T, float> selector)
        {
            var total = 0f;
            foreach (var item in list)
                total += selector(item);
            var pick = UnityEngine.Random.value * total;
            foreach (var item in list)
            {
                pick -= selector(item);
                if (pick <= 0f)
                    return item;
            }
            return list.Count > 0 ? list[list.Count - 1] : default;
        }
    }
}
