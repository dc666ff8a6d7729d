using System;
using System.Collections;
using MessagePack;

namespace CalviZa.Formatters.RuntimeTyped
{
    /// <summary>
    /// Any other enumerable is written as an array of its elements, and read back into an array of
    /// the stored size or through the collection's Add.
    /// </summary>
    public partial class EnumerableRuntimeTypedFormatter : IRuntimeTypedFormatter<IEnumerable, EnumerableRuntimeTypedFormatter>
    {
        bool IRuntimeTypedFormatter.CanFormat(Type type) => CanFormat(type);
        bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => true;

        object IObjectFormatter.CreateInstance(Type storageType, Serialiser serialiser, ref MessagePackReader reader)
            => CreateInstance(storageType, serialiser, ref reader);

        void IObjectFormatter.SerialiseObject(object instance, Type storageType, ref MessagePackWriter writer, Serialiser serialiser)
        {
            // Elements fall back to object when the element type cannot be found.
            var elementType = GetElementType(storageType) ?? typeof(object);
            // Items are buffered first because the array header needs the count before any element
            // is written.
            var items = new ArrayList();
            foreach (var item in (IEnumerable) instance) items.Add(item);
            writer.WriteArrayHeader(items.Count);
            foreach (var item in items)
            {
                serialiser.Serialise(elementType, item, ref writer);
            }
        }

        Result IObjectFormatter.DeserialiseObject(ref object instance, Type storageType, ref MessagePackReader reader, Serialiser serialiser)
        {
            var elementType = GetElementType(storageType) ?? typeof(object);
            var count = reader.ReadArrayHeader();
            // An array of another length is swapped for a new one of the stored size; one of the
            // same length is filled in place.
            if (storageType.IsArray && ((Array) instance).Length != count)
            {
                instance = serialiser.Construct(storageType, count);
            }
            var add = storageType.IsArray ? null : GetAddMethod(storageType);
            // TryClear is called before any Add, so read items are not meant to append to what the
            // collection held.
            if (!storageType.IsArray) TryClear(storageType, instance);
            for (var i = 0; i < count; i++)
            {
                object item = null;
                var result = serialiser.Deserialise(elementType, ref item, ref reader);
                // A failed element stops reading; items read before it stay in the collection.
                if (result.Failed) return result;
                if (storageType.IsArray) ((Array) instance).SetValue(item, i);
                else add.Invoke(instance, new[] { item });
            }
            return Result.Success;
        }
    }
}
