/*
 * A ScriptableObject asset holding a serialised list of definition assets, each itself a
 * ScriptableObjectWithID, alongside a lookup dictionary keyed by long. The database exposes its
 * definitions, a count, lookup by id through Find and TryGetValue, and removal of single items.
 * Add and Remove take another IDefinitionDatabase of the same definition type, and IsAdditional is
 * a public flag on each database. Because the class is itself a ScriptableObjectWithID, a database
 * carries its own ID as well.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Serialization;

namespace BELLENO.Core.Serialisation
{
    public class DefinitionDatabase<T> : ScriptableObjectWithID, IDefinitionDatabase<T> where T : ScriptableObjectWithID
    {
        /// <summary>
        /// FormerlySerializedAs lets assets saved when the field was named definitions still load
        /// their data into _definitions.
        /// </summary>
        [SerializeField]
        [FormerlySerializedAs("definitions")]
        protected List<T> _definitions;
        /// <summary>
        /// Not serialised, so Unity does not keep it across loads; Find and TryGetValue take the
        /// same long key type.
        /// </summary>
        protected Dictionary<long, T> _search;
        public bool IsAdditional;
        public IEnumerable<T> Definitions
        {
            get
            {
                return null;
            }
        }
        public IEnumerable<ScriptableObjectWithID> ScriptableObjects
        {
            get
            {
                return null;
            }
        }
        public bool TryRemove(ScriptableObjectWithID item)
        {
            return false;
        }
        public Dictionary<long, T> Search
        {
            get
            {
                return null;
            }
        }
        public IEnumerable<T> BaseDefinitions
        {
            get
            {
                return null;
            }
        }
        public int Count
        {
            get
            {
                return 0;
            }
        }
        public T Find(long id)
        {
            return null;
        }
        public bool TryGetValue(long id, out T result)
        {
            result = default;
            return false;
        }
        protected virtual int GetDefinitionKey(T definition)
        {
            return 0;
        }
        /// <summary>
        /// The argument is typed as the interface, so any database of the same T can be passed, not
        /// only this class.
        /// </summary>
        public virtual void Add(IDefinitionDatabase<T> additionalDatabase)
        {
        }
        public virtual void Remove(IDefinitionDatabase<T> additionalDatabase)
        {
        }
        /// <summary>
        /// Unity calls OnEnable when the asset is loaded or created, and OnDisable before it is
        /// unloaded.
        /// </summary>
        private void OnEnable()
        {
        }
        protected virtual void GenerateDictionary()
        {
        }
        /// <summary>
        /// Unity calls Reset in the editor when the asset is first created or reset from the
        /// inspector.
        /// </summary>
        protected virtual void Reset()
        {
        }
        private void OnDisable()
        {
        }
    }
}
