using System.Collections;
using System.Collections.Generic;

namespace BELLENO.Core.Utils
{
    /// <summary>
    /// A map by key; a default (unmade) map is empty.
    /// </summary>
    public struct BELLENOHashMap<TKey, TValue> : IEnumerable<KeyValuePair<TKey, TValue>>
    {
        private Dictionary<TKey, TValue> _map;

        public int Count => _map?.Count ?? 0;

        /// <summary>
        /// The dictionary is made on first Add; an existing key is overwritten, not rejected.
        /// Copies taken before that do not share it.
        /// </summary>
        public void Add(TKey key, TValue value) => (_map ??= new Dictionary<TKey, TValue>())[key] = value;

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator() =>
            (_map ?? new Dictionary<TKey, TValue>()).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
