/*
 * Swaps a pair's key and value, so a value-to-key pair can be built from a key-to-value one.
 */
using System.Collections.Generic;

namespace BELLENO.Core.Utils
{
    public static class KeyValuePairExts
    {
        public static KeyValuePair<TValue, TKey> Reverse<TKey, TValue>(this KeyValuePair<TKey, TValue> @this)
        {
            return new KeyValuePair<TValue, TKey>(@this.Value, @this.Key);
        }
    }
}
