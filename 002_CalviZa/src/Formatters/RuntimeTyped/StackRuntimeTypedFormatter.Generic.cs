using System;
using System.Collections;
using MessagePack;

namespace CalviZa.Formatters.RuntimeTyped
{
    /// <summary>
    /// A stack is written from top to bottom, and read back by pushing its elements from the
    /// bottom up, so the order is kept.
    /// </summary>
    public partial class StackRuntimeTypedFormatter : IRuntimeTypedFormatter<IEnumerable, StackRuntimeTypedFormatter>
    {
        bool IRuntimeTypedFormatter.CanFormat(Type type) => CanFormat(type);
        bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => true;

        object IObjectFormatter.CreateInstance(Type storageType, Serialiser serialiser, ref MessagePackReader reader)
            => CreateInstance(storageType, serialiser, ref reader);

        void IObjectFormatter.SerialiseObject(object instance, Type storageType, ref MessagePackWriter writer, Serialiser serialiser)
        {
            var elementType = GetElementType(storageType);
            writer.WriteArrayHeader(((ICollection) instance).Count);
            // A stack enumerates from top to bottom, so the first item written is the top.
            foreach (var item in (IEnumerable) instance)
            {
                serialiser.Serialise(elementType, item, ref writer);
            }
        }

        Result IObjectFormatter.DeserialiseObject(ref object instance, Type storageType, ref MessagePackReader reader, Serialiser serialiser)
        {
            var elementType = GetElementType(storageType);
            var count = reader.ReadArrayHeader();
            // Cleared first so that items left over from an earlier call, including one that
            // failed part-way, are not pushed.
            reverseCache.Clear();
            for (var i = 0; i < count; i++)
            {
                object item = null;
                var result = serialiser.Deserialise(elementType, ref item, ref reader);
                if (result.Failed) return result;
                reverseCache.Add(item);
            }

            // The stack is emptied only after every element has been read, so a failed read leaves
            // it untouched.
            storageType.GetMethod("Clear").Invoke(instance, Array.Empty<object>());
            var push = storageType.GetMethod("Push");
            // Pushing from the last item read to the first restores the order. For example, items
            // written as 3,2,1 are pushed as 1,2,3, which leaves 3 on top.
            for (var i = reverseCache.Count - 1; i >= 0; i--)
            {
                addParametersCache[0] = reverseCache[i];
                push.Invoke(instance, addParametersCache);
            }
            reverseCache.Clear();
            // Drops the reference so the cached parameter array does not hold on to the last
            // element.
            addParametersCache[0] = null;
            return Result.Success;
        }
    }
}
