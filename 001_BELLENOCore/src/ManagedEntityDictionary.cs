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

        /// <summary>
        /// The object saved under the ID, or null.
        /// </summary>
        public ManagedEntity this[int savedID] => TryGetValue(savedID, out ManagedEntity saved) ? saved : null;

        /// <summary>
        /// The managed entity whose entity the saved key names, or null.
        /// </summary>
        public ManagedEntity FindManaged(JALTETOR.EntityKey key)
        {
            if (_dictionary != null)
                foreach (ManagedEntity managed in _dictionary.Values)
                    if (managed.Entity == key.Entity)
                        return managed;
            return null;
        }
    }
}
