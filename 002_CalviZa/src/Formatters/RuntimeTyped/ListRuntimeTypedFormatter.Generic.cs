using System;
using System.Collections;
using MessagePack;

namespace CalviZa.Formatters.RuntimeTyped
{
    /// <summary>
    /// A list is written as an array of its elements, each as a value of the element type.
    /// </summary>
    public partial class ListRuntimeTypedFormatter : IRuntimeTypedFormatter<IList, ListRuntimeTypedFormatter>
    {
        bool IRuntimeTypedFormatter.CanFormat(Type type) => CanFormat(type);
        bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => true;

        object IObjectFormatter.CreateInstance(Type storageType, Serialiser serialiser, ref MessagePackReader reader)
            => CreateInstance(storageType, serialiser, ref reader);

        void IObjectFormatter.SerialiseObject(object instance, Type storageType, ref MessagePackWriter writer, Serialiser serialiser)
        {
            var list = (IList) instance;
            var elementType = GetElementType(storageType);
            writer.WriteArrayHeader(list.Count);
            foreach (var item in list)
            {
                serialiser.Serialise(elementType, item, ref writer);
            }
        }

        /// <summary>
        /// The list is emptied first, so an existing list ends up holding only what was stored.
        /// </summary>
        Result IObjectFormatter.DeserialiseObject(ref object instance, Type storageType, ref MessagePackReader reader, Serialiser serialiser)
        {
            var list = (IList) instance;
            var elementType = GetElementType(storageType);
            var count = reader.ReadArrayHeader();
            list.Clear();
            for (var i = 0; i < count; i++)
            {
                object item = null;
                var result = serialiser.Deserialise(elementType, ref item, ref reader);
                if (result.Failed) return result;
                list.Add(item);
            }
            return Result.Success;
        }
    }
}
