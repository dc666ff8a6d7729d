using System;
using System.Collections;
using MessagePack;

namespace CalviZa.Formatters.RuntimeTyped
{
    /// <summary>
    /// Formatter for <see cref="IDictionary"/> implementers that are not known
    /// to implement <see cref="IDictionary{TKey,TValue}"/>
    /// </summary>
    public class DictionaryRuntimeTypedFormatter : IRuntimeTypedFormatter<IDictionary, DictionaryRuntimeTypedFormatter>
    {
        /// <summary>
        /// Handles types implementing <see cref="IDictionary"/>.
        /// </summary>
        bool IRuntimeTypedFormatter.CanFormat(Type type) => typeof(IDictionary).IsAssignableFrom(type);

        /// <summary>
        /// True. This class is a loose shell that only knows about
        /// <see cref="IDictionary"/>.
        /// 
        /// Depending on <see cref="IDictionary.Count"/> this could easily have cycles.
        /// In particular, dictionaries are not guaranteed to be able to hold unique references
        /// for *all* object types, and thus if one is replaced it will show up as a referential
        /// cycle.
        /// </summary>
        bool IObjectFormatter.RequestCycleSupport(Type type) => true;

        /// <summary>
        /// False - this is not a top-level array type. The top-level object is not able to be resolved and therefore doesn't have format information
        /// </summary>
        bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => false;

        /// <summary>
        /// Serialise the dictionary as an array of objects, where each element is actually a <see cref="KeyValuePair{TKey,TValue}"/>
        /// </summary>
        void IObjectFormatter.SerialiseObject(object instance_, Type storageType, ref MessagePackWriter writer, Serialiser serialiser)
        {
            // Key and value types come from generic arguments; a non-generic IDictionary uses
            // object for both.
            GetKeyValueTypes(storageType, out var keyType, out var valueType);

            var dictionary = (IDictionary) instance_;

            // The header counts items, two for each pair, so 3 pairs are 6 items; Deserialise
            // reads by the same rule.
            writer.WriteArrayHeader(dictionary.Count * 2);

            // Keys are visited in the dictionary's own enumeration order, with each value looked
            // up by key.
            foreach (var key in dictionary.Keys)
            {
                serialiser.Serialise(keyType, key, ref writer);
                serialiser.Serialise(valueType, dictionary[key], ref writer);
            }
        }

        /// <summary>
        /// Read the dictionary by deserialising it as an array of
        /// <see cref="KeyValuePair{TKey,TValue}"/> and inserting
        /// them into the given <see cref="IDictionary"/> after deserialising
        /// them as interfaces.
        /// </summary>
        Result IObjectFormatter.DeserialiseObject(ref object instance_, Type storageType, ref MessagePackReader reader, Serialiser serialiser)
        {
            // The header gives the number of items, so half of it is the number of pairs.
            var length = reader.ReadArrayHeader() / 2;

            GetKeyValueTypes(storageType, out var keyType, out var valueType);
            
            var dictionary = (IDictionary) instance_;

            for (var i = 0; i < length; i++)
            {
                // Each key and value starts from null and is built by the serialiser.
                object key = default;
                object value = default;
                { var result = serialiser.Deserialise(keyType, ref key, ref reader); if (result.Failed) return result; }
                { var result = serialiser.Deserialise(valueType, ref value, ref reader); if (result.Failed) return result; }

                // Add runs in order, so a duplicate key or a null key stops the read with a
                // failure rather than an exception.
                var addRes = AddItemToDictionary(dictionary, key, value);
                if (addRes.Failed) return addRes;
            }

            return Result.Success;
        }

        /// <summary>
        /// Attempt to add the given boxed items to the given dictionary
        /// via <see cref="IDictionary.Add"/>
        /// </summary>
        private Result AddItemToDictionary(IDictionary dictionary, object key, object value)
        {
            try
            {
                // Add, unlike the indexer, throws on a key already present.
                dictionary.Add(key, value);
            }
            catch (Exception ex)
            {
                // Any exception from the dictionary becomes a failed Result carrying it.
                return Result.Failure(ex);
            }

            return Result.Success;
        }

        /// <summary>
        /// Find the key and value types from the generic arguments
        /// of the dictionary type at [0] and [1].
        /// </summary>
        private static void GetKeyValueTypes(Type dictionaryType, out Type keyStorageType, out Type valueStorageType)
        {
            // Uses the first two generic arguments, key first and value second, or object when there are fewer.
            var kvpType = dictionaryType.GetGenericArguments();

            keyStorageType = kvpType.Length > 1 ? kvpType[0] : typeof(object);
            valueStorageType = kvpType.Length > 1 ? kvpType[1] : typeof(object);
        }

        /// <summary>
        /// Create an empty instance of <paramref name="storageType"/>; DeserialiseObject adds the
        /// stored pairs to it.
        /// </summary>
        object IObjectFormatter.CreateInstance(Type storageType, Serialiser serialiser, ref MessagePackReader reader)
        {
            return Activator.CreateInstance(storageType);
        }
    }
}
