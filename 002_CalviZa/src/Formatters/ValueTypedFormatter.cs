using System;
using MessagePack;
using MessagePack.Formatters;

namespace CalviZa.Formatters
{
    /// <summary>
    /// A value written inline with no ID: by default through MessagePack's own formatter for T. A
    /// value of another MessagePack type than the expected one is still read, as MessagePack allows;
    /// a nil where a value is expected fails.
    /// </summary>
    public abstract class ValueTypedFormatter<T> : ITypedFormatter<T>
    {
        /// <summary>
        /// Looked up once for each closed T and shared by every subclass built on that T.
        /// </summary>
        private static readonly IMessagePackFormatter<T> MessagePackFormatter =
            MessagePack.Resolvers.StandardResolver.Instance.GetFormatter<T>();

        /// <summary>
        /// Integer unless a subclass overrides it. Deserialise checks the reader against this
        /// before Read runs.
        /// </summary>
        protected virtual MessagePackType ExpectedType => MessagePackType.Integer;

        public bool RequestCycleSupport(Type type) => false;
        public bool WillSerialiseOutermostAsArray(Type type) => false;

        public void SerialiseObject(object instance, Type instanceType, ref MessagePackWriter writer, Serialiser serialiser)
        {
            Serialise((T)instance, ref writer, serialiser);
        }

        public Result DeserialiseObject(ref object instance, Type instanceType, ref MessagePackReader reader, Serialiser serialiser)
        {
            // A null instance, or a boxed instance of another type, is replaced by default(T)
            // before reading.
            var typedInstance = instance is T typed ? typed : default;
            var result = Deserialise(ref typedInstance, ref reader, serialiser);
            instance = typedInstance;
            return result;
        }

        /// <summary>
        /// default(T) is returned: a zero value for a value type, null for a reference type.
        /// </summary>
        public object CreateInstance(Type instanceType, Serialiser serialiser, ref MessagePackReader reader) => default(T);

        public virtual void Serialise(T instance, ref MessagePackWriter writer, Serialiser serialiser)
        {
            // The options are built from the serialiser's config on every call.
            MessagePackFormatter.Serialize(ref writer, instance, serialiser.Config.ToMessagePackSerializerOptions());
        }

        public Result Deserialise(ref T instance, ref MessagePackReader reader, Serialiser serialiser)
        {
            var check = FormatterHelpers.CheckType(ref reader, ExpectedType);
            // When the check fails, Read is not called and instance keeps its old value.
            if (check.Failed) return check;
            instance = Read(ref reader, serialiser);
            return Result.Success;
        }

        protected virtual T Read(ref MessagePackReader reader, Serialiser serialiser)
        {
            return MessagePackFormatter.Deserialize(ref reader, serialiser.Config.ToMessagePackSerializerOptions());
        }
    }
}
