using System;
using MessagePack;

namespace CalviZa.Formatters.RuntimeTyped
{
    /// <summary>
    /// A pair is written as a two-element array: key, then value.
    /// </summary>
    public partial class KeyValuePairRuntimeTypedFormatter : IRuntimeTypedFormatter<object, KeyValuePairRuntimeTypedFormatter>
    {
        bool IRuntimeTypedFormatter.CanFormat(Type type) => CanFormat(type);
        bool IObjectFormatter.RequestCycleSupport(Type type) => RequestCycleSupport(type);
        bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => true;

        void IObjectFormatter.SerialiseObject(object instance, Type storageType, ref MessagePackWriter writer, Serialiser serialiser)
        {
            // The generic arguments are the key type and then the value type, so each half is
            // written under its declared type rather than its runtime type.
            var types = storageType.GetGenericArguments();
            writer.WriteArrayHeader(2);
            // Key goes before Value, and DeserialiseObject reads them back in that same order.
            serialiser.Serialise(types[0], storageType.GetProperty("Key").GetValue(instance), ref writer);
            serialiser.Serialise(types[1], storageType.GetProperty("Value").GetValue(instance), ref writer);
        }

        /// <summary>
        /// A pair cannot be changed, so a new one is made from the key and value read.
        /// </summary>
        Result IObjectFormatter.DeserialiseObject(ref object instance, Type storageType, ref MessagePackReader reader, Serialiser serialiser)
        {
            var types = storageType.GetGenericArguments();
            // Any element count other than exactly two is rejected before either half is read.
            if (reader.ReadArrayHeader() != 2) return Result.ArraySizeMismatch;
            object key = null;
            object value = null;
            { var result = serialiser.Deserialise(types[0], ref key, ref reader); if (result.Failed) return result; }
            { var result = serialiser.Deserialise(types[1], ref value, ref reader); if (result.Failed) return result; }
            // If either half fails, the method returns before this point and instance keeps its
            // old value.
            instance = Activator.CreateInstance(storageType, key, value);
            return Result.Success;
        }
    }
}
