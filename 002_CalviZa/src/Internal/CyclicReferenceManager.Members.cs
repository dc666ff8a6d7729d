using System.Collections.Generic;

namespace CalviZa.Internal
{
    public partial class CyclicReferenceManager
    {
        public CyclicReferenceManager()
        {
            _objectIds = new Dictionary<object, int>(ObjectReferenceEqualityComparator.Instance);
            _objectIdsExternal = new Dictionary<object, int>(ObjectReferenceEqualityComparator.Instance);
            _marked = new Dictionary<int, object>();
            _markedExternal = new Dictionary<int, object>();
        }

        /// <summary>
        /// Forgets the ids of one pass; the external mappings stay.
        /// </summary>
        public void ClearSerialisation()
        {
            _objectIds.Clear();
            _marked.Clear();
        }

        /// <summary>
        /// An id that the caller's object-to-id mapping gives this object, written instead of the
        /// object itself.
        /// </summary>
        public bool TryGetExternalId(object item, out int id)
        {
            return _objectIdsExternal.TryGetValue(item, out id);
        }
    }
}
