/*
 * Combines a runtime Dictionary with two Unity-serialised arrays, m_keys and m_values. Values in
 * the arrays are read and written by index through the abstract GetValue and SetValue, so a
 * subclass picks the storage form TValueStorage. The runtime dictionary is created lazily. The
 * class also implements IDictionary, ISerializable and IDeserializationCallback for non-generic
 * and .NET serialisation callers. SerializableDictionary is the plain case, where storage is the
 * value itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using UnityEngine;

namespace BELLENO.Core.Serialisation
{
    [Serializable]
    public abstract class SerializableDictionaryBase<TKey, TValue, TValueStorage> : SerializableDictionaryBase, IDictionary<TKey, TValue>, ICollection<KeyValuePair<TKey, TValue>>, IEnumerable<KeyValuePair<TKey, TValue>>, IEnumerable, IDictionary, ICollection, ISerializationCallbackReceiver, IDeserializationCallback, ISerializable
    {
        /// <summary>
        /// Created lazily on the first indexer write or Add; until then every reader treats null as
        /// an empty dictionary.
        /// </summary>
        private Dictionary<TKey, TValue> m_dict;
        /// <summary>
        /// Protected, unlike m_values, so subclasses can read the serialised keys directly.
        /// </summary>
        [SerializeField]
        protected TKey[] m_keys;
        [SerializeField]
        private TValueStorage[] m_values;
        protected virtual bool RetainKeys
        {
            get
            {
                return false;
            }
        }
        private void MaintainKeysSync()
        {
        }
        public SerializableDictionaryBase()
        {
        }
        /// <summary>
        /// Lets subclasses decide how one TValue is held at index i of the serialised storage
        /// array.
        /// </summary>
        protected abstract void SetValue(TValueStorage[] storage, int i, TValue value);
        protected abstract TValue GetValue(TValueStorage[] storage, int i);
        public void OnAfterDeserialize()
        {
        }
        public void OnBeforeSerialize()
        {
        }
        public ICollection<TKey> Keys
        {
            get
            {
                // Null, not an empty collection, while m_dict has not been created; Values behaves
                // the same way.
                return m_dict?.Keys;
            }
        }
        public ICollection<TValue> Values
        {
            get
            {
                return m_dict?.Values;
            }
        }
        public int Count
        {
            get
            {
                // Zero before the first insert, because m_dict is still null.
                return !(this.m_dict != null) ? 0 : this.m_dict.Count;
            }
        }
        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }
        bool IDictionary.IsFixedSize
        {
            get
            {
                return false;
            }
        }
        public TValue this[TKey key]
        {
            get
            {
                // Does not create m_dict, so reading before any insert throws
                // NullReferenceException, and a missing key throws KeyNotFoundException.
                return this.m_dict[key];
            }
            set
            {
                // The setter creates the dictionary on demand and overwrites an existing key
                // instead of throwing.
                if (this.m_dict == null)
                    this.m_dict = new Dictionary<TKey, TValue>();
                this.m_dict[key] = value;
            }
        }
        public void Add(TKey key, TValue value)
        {
            if (this.m_dict == null)
                this.m_dict = new Dictionary<TKey, TValue>();
            // Unlike the indexer setter, Add throws ArgumentException when the key is already
            // present.
            this.m_dict.Add(key, value);
        }
        public bool ContainsKey(TKey key)
        {
            // ContainsKey, Remove and TryGetValue all return false on an uncreated dictionary
            // rather than throwing.
            return this.m_dict != null && this.m_dict.ContainsKey(key);
        }
        public bool Remove(TKey key)
        {
            return this.m_dict != null && this.m_dict.Remove(key);
        }
        public bool TryGetValue(TKey key, out TValue value)
        {
            // Assigned first because, when m_dict is null, the short-circuit skips the inner
            // TryGetValue that would otherwise set the out value.
            value = default;
            return this.m_dict != null && this.m_dict.TryGetValue(key, out value);
        }
        public void Add(KeyValuePair<TKey, TValue> item)
        {
            if (this.m_dict == null)
                this.m_dict = new Dictionary<TKey, TValue>();
            this.m_dict.Add(item.Key, item.Value);
        }
        public void Clear()
        {
            // Nothing to clear when m_dict was never created, so no empty dictionary is made here.
            if (this.m_dict == null)
                return;
            this.m_dict.Clear();
        }
        public bool Contains(KeyValuePair<TKey, TValue> item)
        {
            // Matches only when the key exists and the stored value equals item.Value under the
            // default comparer; e.g. with {a:1}, (a,1) is contained but (a,2) is not.
            return this.m_dict != null && this.m_dict.TryGetValue(item.Key, out TValue val) && EqualityComparer<TValue>.Default.Equals(item.Value, val);
        }
        public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
        {
        }
        public bool Remove(KeyValuePair<TKey, TValue> item)
        {
            return false;
        }
        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            return null;
        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            return null;
        }
        ICollection IDictionary.Keys
        {
            get
            {
                return null;
            }
        }
        ICollection IDictionary.Values
        {
            get
            {
                return null;
            }
        }
        public bool IsSynchronized
        {
            get
            {
                return false;
            }
        }
        public object SyncRoot
        {
            get
            {
                // Borrows the sync root of the non-generic Keys collection and gives null when
                // that collection is null.
                ICollection keys = ((IDictionary)this).Keys;
                return keys == null ? null : keys.SyncRoot;
            }
        }
        public object this[object key]
        {
            get
            {
                // Both casts are unchecked, so a key or value of the wrong type throws
                // InvalidCastException; the indexer's own null and missing-key rules then apply.
                return this[(TKey)key];
            }
            set
            {
                this[(TKey)key] = (TValue)value;
            }
        }
        public void Add(object key, object value)
        {
            // Same casts as the object indexer, then the duplicate-key rule of Add(TKey, TValue).
            this.Add((TKey)key, (TValue)value);
        }
        public bool Contains(object key)
        {
            // Unlike the indexer and Add, a key of another type, or null, gives false instead of
            // throwing.
            return key is TKey key1 && this.ContainsKey(key1);
        }
        IDictionaryEnumerator IDictionary.GetEnumerator()
        {
            return null;
        }
        public void Remove(object key)
        {
            // Keys of the wrong type are ignored, and the bool from Remove(TKey) is dropped
            // because IDictionary.Remove returns void.
            if (!(key is TKey key1))
                return;
            this.Remove(key1);
        }
        public void CopyTo(Array array, int index)
        {
        }
        public void OnDeserialization(object sender)
        {
        }
        protected SerializableDictionaryBase(SerializationInfo info, StreamingContext context)
        {
        }
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }
    }
    /// <summary>
    /// Stores each value as itself, so TValueStorage is TValue and GetValue and SetValue are plain
    /// array reads and writes at index i.
    /// </summary>
    public class SerializableDictionary<TKey, TValue> : SerializableDictionaryBase<TKey, TValue, TValue>
    {
        protected override TValue GetValue(TValue[] storage, int i)
        {
            return storage[i];
        }
        protected override void SetValue(TValue[] storage, int i, TValue value)
        {
            storage[i] = value;
        }
    }
}
