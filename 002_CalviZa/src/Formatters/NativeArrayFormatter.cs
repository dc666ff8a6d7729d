using System;
using MessagePack;
using Unity.Collections;

namespace CalviZa.Formatters
{
    /// <summary>
    /// A NativeArray written as a MessagePack array of its elements; read back into a new persistent
    /// NativeArray of the stored length.
    /// </summary>
    public class NativeArrayFormatter<T> : ITypedFormatter<NativeArray<T>> where T : struct
    {
        public bool RequestCycleSupport(Type type) => false;
        public bool WillSerialiseOutermostAsArray(Type type) => true;

        public void SerialiseObject(object instance, Type instanceType, ref MessagePackWriter writer, Serialiser serialiser)
            => Serialise((NativeArray<T>)instance, ref writer, serialiser);

        public Result DeserialiseObject(ref object instance, Type instanceType, ref MessagePackReader reader, Serialiser serialiser)
        {
            // Any array already in instance is replaced by Deserialise, not reused.
            var nativeArray = instance is NativeArray<T> typed ? typed : default;
            var result = Deserialise(ref nativeArray, ref reader, serialiser);
            instance = nativeArray;
            return result;
        }

        /// <summary>
        /// Returns an unallocated array; Deserialise allocates the real one once the length is
        /// known.
        /// </summary>
        public object CreateInstance(Type instanceType, Serialiser serialiser, ref MessagePackReader reader) => default(NativeArray<T>);

        public void Serialise(NativeArray<T> instance, ref MessagePackWriter writer, Serialiser serialiser)
        {
            writer.WriteArrayHeader(instance.Length);
            // The element formatter is looked up once, not per element.
            var elementFormatter = serialiser.FormatterResolver.GetTypedFormatter<T>();
            for (var i = 0; i < instance.Length; i++)
                elementFormatter.Serialise(instance[i], ref writer, serialiser);
        }

        public Result Deserialise(ref NativeArray<T> instance, ref MessagePackReader reader, Serialiser serialiser)
        {
            var header = reader.ReadArrayHeader(out var count);
            // On a failed header, instance is left unchanged.
            if (header.Failed) return header;
            // A new Persistent array replaces whatever instance held; the caller owns it and must
            // Dispose it.
            instance = new NativeArray<T>(count, Allocator.Persistent);
            var elementFormatter = serialiser.FormatterResolver.GetTypedFormatter<T>();
            for (var i = 0; i < count; i++)
            {
                T element = default;
                var result = elementFormatter.Deserialise(ref element, ref reader, serialiser);
                // On a failed element the new array stays in instance, with elements from the
                // failure on left default.
                if (result.Failed) return result;
                instance[i] = element;
            }
            return Result.Success;
        }
    }
}
