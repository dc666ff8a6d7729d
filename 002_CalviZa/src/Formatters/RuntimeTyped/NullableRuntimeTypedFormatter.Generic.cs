using System;
using MessagePack;

namespace CalviZa.Formatters.RuntimeTyped
{
    /// <summary>
    /// A nullable is written as nil or as its underlying value.
    /// </summary>
    public partial class NullableRuntimeTypedFormatter : IRuntimeTypedFormatter<object, NullableRuntimeTypedFormatter>
    {
        bool IRuntimeTypedFormatter.CanFormat(Type type) => CanFormat(type);
        bool IObjectFormatter.RequestCycleSupport(Type type) => RequestCycleSupport(type);
        bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => false;

        /// <summary>
        /// No instance is made up front, because DeserialiseObject takes its value from the
        /// underlying type's formatter.
        /// </summary>
        object IObjectFormatter.CreateInstance(Type storageType, Serialiser serialiser, ref MessagePackReader reader) => null;

        void IObjectFormatter.SerialiseObject(object instance, Type storageType, ref MessagePackWriter writer, Serialiser serialiser)
        {
            // A boxed nullable is either null or a boxed underlying value, so it is written
            // exactly as a plain underlying value would be.
            serialiser.Serialise(Nullable.GetUnderlyingType(storageType), instance, ref writer);
        }

        Result IObjectFormatter.DeserialiseObject(ref object instance, Type storageType, ref MessagePackReader reader, Serialiser serialiser)
        {
            return serialiser.Deserialise(Nullable.GetUnderlyingType(storageType), ref instance, ref reader);
        }
    }
}
