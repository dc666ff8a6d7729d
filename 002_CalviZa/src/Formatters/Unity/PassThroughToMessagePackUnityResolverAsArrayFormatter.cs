/*
 * Hands serialisation of a Unity type T to the formatter that MessagePack's Unity resolver
 * provides for T, using MessagePack options built from the Serialiser's configuration, so the wire
 * format is whatever that formatter writes. The typed instance never feeds into reading:
 * Deserialise replaces it with a new value from the resolver's formatter, and CreateInstance only
 * supplies default(T) as a placeholder.
 */
using System;
using MessagePack;
using MessagePack.Formatters;

namespace CalviZa.Formatters.Unity
{
    /// <summary>
    /// CalviZa support for Unity types which have a message pack resolver
    /// as an array
    /// </summary>
    public class PassThroughToMessagePackUnityResolverAsArrayFormatter<T> : ITypedFormatter<T>
    {
        #region interface implementations
        bool IObjectFormatter.RequestCycleSupport(Type type) => false;
        bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => true;

        void IObjectFormatter.SerialiseObject(object instance, Type instanceType, ref MessagePackWriter writer, Serialiser serialiser)
        {
            this.Serialise((T)instance, ref writer, serialiser);
        }

        Result IObjectFormatter.DeserialiseObject(ref object instance, Type instanceType, ref MessagePackReader reader, Serialiser serialiser)
        {
            // The result is boxed back into instance, since the formatter produces a fresh value
            // rather than updating the existing one.
            var typedInstance = (T)instance;
            var result = Deserialise(ref typedInstance, ref reader, serialiser);
            instance = typedInstance;
            return result;
        }

        object IObjectFormatter.CreateInstance(Type instanceType, Serialiser serialiser, ref MessagePackReader reader) => CreateInstance(ref reader);

        #endregion

        #region typed implementations
        public void Serialise(T instance, ref MessagePackWriter writer, Serialiser serialiser)
        {
            var resolver = MessagePack.Unity.UnityResolver.Instance as MessagePack.IFormatterResolver;
            var formatter = resolver.GetFormatter<T>();
            formatter.Serialize(ref writer, instance, serialiser.Config.ToMessagePackSerializerOptions());
        }

        public Result Deserialise(ref T instance, ref MessagePackReader reader, Serialiser serialiser)
        {
            var resolver = MessagePack.Unity.UnityResolver.Instance as MessagePack.IFormatterResolver;
            var formatter = resolver.GetFormatter<T>();
            // Success is returned unconditionally, so a read problem can only leave this method as
            // an exception thrown by the formatter.
            instance = formatter.Deserialize(ref reader, serialiser.Config.ToMessagePackSerializerOptions());

            return Result.Success;
        }

        public T CreateInstance(ref MessagePackReader reader)
        {
            return default(T);
        }
        #endregion
    }
}
