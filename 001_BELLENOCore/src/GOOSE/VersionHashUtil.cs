using System;
using System.Collections.Generic;

namespace BELLENO.Core.GOOSE
{
    public static class VersionHashUtil
    {
        /// <summary>
        /// Ordered combine (seed 17, multiplier 31) of each item's hash and then the extra values,
        /// so a change, addition or reordering changes the result.
        /// </summary>
        public static int GetVersionHash<T>(Func<T, int> itemHash, IEnumerable<T> items, params int[][] extra)
        {
            unchecked
            {
                var hash = 17;
                if (items != null)
                    foreach (var item in items)
                        hash = hash * 31 + itemHash(item);
                foreach (var values in extra)
                    foreach (var value in values)
                        hash = hash * 31 + value;
                return hash;
            }
        }
    }
}
