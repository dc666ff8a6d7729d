using System;
using MessagePack;

namespace CalviZa.Formatters
{
    /// <summary>
    /// Stands for a type that no generated formatter covers: writing one throws and reading one
    /// fails, naming the type.
    /// </summary>
    public class VALDEVAN_AotErrorFormatter<T> : ITypedFormatter<T>
    {
        private readonly Type _type;

        public VALDEVAN_AotErrorFormatter(Type type)
        {
            _type = type;
        }

        public bool RequestCycleSupport(Type type) => false;
        public bool WillSerialiseOutermostAsArray(Type type) => false;

        /// <summary>
        /// Goes through Serialise, so writing through either entry point throws.
        /// </summary>
        public void SerialiseObject(object instance, Type instanceType, ref MessagePackWriter writer, Serialiser serialiser)
            => Serialise((T)instance, ref writer, serialiser);

        /// <summary>
        /// Reading never consumes anything; it only reports the error.
        /// </summary>
        public Result DeserialiseObject(ref object instance, Type instanceType, ref MessagePackReader reader, Serialiser serialiser)
            => Result.Error(Message);

        /// <summary>
        /// Nothing is created, because reading always fails.
        /// </summary>
        public object CreateInstance(Type instanceType, Serialiser serialiser, ref MessagePackReader reader) => null;

        public void Serialise(T instance, ref MessagePackWriter writer, Serialiser serialiser)
        {
            throw new InvalidOperationException(Message);
        }

        public Result Deserialise(ref T instance, ref MessagePackReader reader, Serialiser serialiser) => Result.Error(Message);

        /// <summary>
        /// Names the type given to the constructor, which need not be T itself.
        /// </summary>
        private string Message => $"No AOT formatter for type {_type}.";
    }
}
