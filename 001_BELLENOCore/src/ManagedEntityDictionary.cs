using System.Collections.Generic;
using BELLENO.Core.Entities;

namespace BELLENO.Core
{
    /// <summary>
    /// Maps saved IDs to entities.
    /// </summary>
    public class ManagedEntityDictionary
    {
        private Dictionary<int, ManagedEntity> _dictionary;

        public void Add(ManagedEntity managed)
        {
        }

        /// <summary>
        /// T must be a class so the out value can be null.
        /// </summary>
        public bool TryGetValue<T>(int savedID, out T foundEntityAsT) where T : class
        {
            foundEntityAsT = null;
            return false;
        }
    }
}
