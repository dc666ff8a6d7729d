using System;
using MessagePack;

namespace CalviZa.Formatters
{
    /// <summary>
    /// The unimplemented formatter writes nothing.
    /// This is the formatter used when a specific type cannot be resolved.
    ///
    /// Deserialising an object with no type information is unable to be deserialised.
    /// This way a top-level object can be serialised without type info, despite being unimplemented.
    /// </summary>
    public class UnimplementedFormatter : IObjectFormatter
    {
        /// <summary>
        /// Shared single instance; the formatter holds no state, so one object serves every
        /// unresolved type.
        /// </summary>
        public static UnimplementedFormatter Instance = new UnimplementedFormatter();

        public bool RequestCycleSupport(System.Type type) => true;
        public bool WillSerialiseOutermostAsArray(Type type) => false;

        /// <summary>
        /// Writes no bytes at all, so a value of this type adds nothing to the stream and reads
        /// back as nothing.
        /// </summary>
        public void SerialiseObject(object instance, Type instanceType, ref MessagePackWriter writer, Serialiser serialiser)
        {
        }

        /// <summary>
        /// Consumes nothing from the reader and leaves the instance untouched, matching the empty
        /// write.
        /// </summary>
        public Result DeserialiseObject(ref object instance, Type instanceType, ref MessagePackReader reader, Serialiser serialiser)
        {
            return Result.Success;
        }

        public object CreateInstance(Type instanceType, Serialiser serialiser, ref MessagePackReader reader)
        {
            // Null here means no instance can be made for the type.
            return null;
        }
    }

    /// <summary>
    /// The UnimplementedFormatter adapted to the typed api
    /// </summary>
    public class UnimplementedTypedFormatter<T> : ITypedFormatter<T>
    {
        public bool RequestCycleSupport(System.Type type) => false;
        public bool WillSerialiseOutermostAsArray(Type type) => false;

        public void SerialiseObject(object instance, Type instanceType, ref MessagePackWriter writer, Serialiser serialiser)
        {
        }

        public Result DeserialiseObject(ref object instance, Type instanceType, ref MessagePackReader reader, Serialiser serialiser)
        {
            return Result.Success;
        }

        public object CreateInstance(Type instanceType, Serialiser serialiser, ref MessagePackReader reader)
        {
            return null;
        }

        public void Serialise(T instance, ref MessagePackWriter writer, Serialiser serialiser)
        {
        }

        public Result Deserialise(ref T instance, ref MessagePackReader reader, Serialiser serialiser)
        {
            return Result.Success;
        }

        public T CreateInstance(ref MessagePackReader reader)
        {
            // Default of T: null for reference types, zeroed for value types.
            return default;
        }
    }
}
