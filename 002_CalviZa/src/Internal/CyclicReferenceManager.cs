/*
 * Gives each object an integer id while a serialisation runs, so that an object met again can be
 * written or read as a reference to its id. Ids are handed out from one counter that Enter and
 * Exit keep until the outermost call ends. Objects already restored are stored by id and looked up
 * again in GetReferenceObject. The outermost Exit resets the counter and calls ClearSerialisation,
 * so every Enter needs a matching Exit.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace CalviZa.Internal
{
    public partial class CyclicReferenceManager
    {
        Dictionary<object, int> _objectIds;
        Dictionary<object, int> _objectIdsExternal;
        /// <summary>
        /// Holds the last id handed out and is set back to 0 by the outermost Exit, so new ids
        /// start at 1 and 0 stays free for null.
        /// </summary>
        int _nextId;
        Dictionary<int, object> _marked;
        Dictionary<int, object> _markedExternal;
        int _depth;

        public void ThrowIfNotClear()
        {
            if (_objectIds.Count != 0)
            {
                throw new Exception("CyclicReferenceManager must be cleared to be reused.");
            }
            // The external object IDs are not part of the CyclicReferenceManager itself, but of the CalviZa instance.
            // The separation happens purely for implementation reasons.
        }

        /// <summary>
        /// Pre-sizes the local and the external object lookups so that adding the expected number
        /// of objects does not make them grow.
        /// </summary>
        public void WarmUp(int expectedNumInstances)
        {
            _objectIds.EnsureCapacity(expectedNumInstances);
            _objectIdsExternal.EnsureCapacity(expectedNumInstances);
        }

        public void Enter()
        {
            ++_depth;
        }

        /// <summary>
        /// Returns true only when the outermost nesting level ends. One Exit more than Enter takes
        /// the depth to -1 and throws.
        /// </summary>
        public bool Exit()
        {
            --_depth;
            if (_depth < 0) throw new ArgumentException();
            if (_depth == 0)
            {
                _nextId = 0;
                ClearSerialisation();
                return true;
            }

            return false;
        }

        public object GetReferenceObject(int id, SerialisationConfig config)
        {
            // Id 0 is how a null reference is written.
            if (id == 0)
            {
                return null;
            }

            object retval;

            // Looks in the objects restored in this run first, then in the external mapping, then
            // in the config's mapping. An id found in none of them throws ArgumentException.
            if (_marked.TryGetValue(id, out retval))
            {
                return retval;
            }

            if (_markedExternal.TryGetValue(id, out retval))
            {
                return retval;
            }

            if (config.IdObjectMapping != null &&
                config.IdObjectMapping.TryGetValue(id, out retval))
            {
                return retval;
            }

            throw new ArgumentException();
        }

        /// <summary>
        /// The counter holds the last id handed out and only moves when id is above it. For example,
        /// with _nextId at 3, adding id 4 makes it 4, so the next new id is 5.
        /// </summary>
        public void AddReferenceWithId(int id, object reference)
        {
            if (id > _nextId)
            {
                _nextId = id;
            }
            _objectIds.Add(reference, id);
        }

        /// <summary>
        /// Gives back the id an object already has, or assigns the next one. For example, with
        /// _nextId at 5 an unseen object gets 6 and keeps 6 on later calls.
        /// </summary>
        public int GetReferenceId(object item)
        {
            if (_objectIds.TryGetValue(item, out var retval)) return retval;

            retval = ++_nextId;
            _objectIds[item] = retval;

            return retval;
        }

        /// <summary>
        /// Returns true only the first time an object is seen, when it also gets a new id. An
        /// object that already has an id gives false with that id.
        /// </summary>
        public bool IsReference(object item, out int id)
        {
            if (_objectIds.TryGetValue(item, out id)) return false;

            id = ++_nextId;
            _objectIds[item] = id;

            return true;
        }

        public void MarkSerialised(object item, int id)
        {
            // Goes through Dictionary.Add, so it throws if the item already has an id, for example
            // from an earlier GetReferenceId call.
            AddReferenceWithId(id, item);
            _marked[id] = item;
        }

        /// <summary>
        /// Keeps the caller's dictionaries themselves, so entries the caller adds later are seen
        /// too.
        /// </summary>
        public void SetIDObjectMapping(
            Dictionary<int, object> idObjectMapping,
            Dictionary<object, int> objectIdMapping)
        {
            _markedExternal = idObjectMapping;
            _objectIdsExternal = objectIdMapping;
        }

        /// <summary>
        /// Matches keys by identity and uses RuntimeHelpers.GetHashCode, so two distinct objects
        /// whose Equals override says they are equal still get separate ids.
        /// </summary>
        private class ObjectReferenceEqualityComparator : IEqualityComparer<object>
        {
            public static readonly IEqualityComparer<object> Instance = new ObjectReferenceEqualityComparator();

            bool IEqualityComparer<object>.Equals(object x, object y)
            {
                return ReferenceEquals(x, y);
            }

            int IEqualityComparer<object>.GetHashCode(object obj)
            {
                return RuntimeHelpers.GetHashCode(obj);
            }
        }
    }
}
