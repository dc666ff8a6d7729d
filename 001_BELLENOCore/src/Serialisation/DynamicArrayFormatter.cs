/*
 * Writes a DynamicArray<T> as a two-element MessagePack array: the packed items, then the length
 * as an Int32, and reads it back the same way. The object-typed members forward to the typed ones.
 * CreateInstance reads both headers and returns an empty array sized for the items. Deserialise
 * checks the same headers, appends each item, then sets Length from the trailing count. Each item
 * goes through the serialiser, so T's own handling applies.
 */
using System;
using System.Runtime.CompilerServices;
using CalviZa;
using MessagePack;
using BELLENO.Core.Utils;

namespace BELLENO.Core.Serialisation
{
    public class DynamicArrayFormatter<T> : ITypedFormatter<DynamicArray<T>>
    {
        public bool RequestCycleSupport(Type type)
        {
            return false;
        }

        public bool WillSerialiseOutermostAsArray(Type type)
        {
            // This matches the outer two-element array that Serialise writes.
            return true;
        }

        public void SerialiseObject(object instance, Type instanceType, ref MessagePackWriter writer, Serialiser serialiser)
        {
            Serialise((DynamicArray<T>) instance, ref writer, serialiser);
        }

        public Result DeserialiseObject(ref object instance, Type instanceType, ref MessagePackReader reader, Serialiser serialiser)
        {
            // The array is read into the instance's box (made first if the slot is empty).
            return Deserialise(ref CalviZa.Aot.Unsafe.OptionalUnbox<DynamicArray<T>>(ref instance), ref reader, serialiser);
        }

        public object CreateInstance(Type instanceType, Serialiser serialiser, ref MessagePackReader reader)
        {
            return CreateInstance(ref reader);
        }

        public void Serialise(DynamicArray<T> instance, ref MessagePackWriter writer, Serialiser serialiser)
        {
            writer.WriteArrayHeader(2); //Start a surrounding list with the packed array + the real length
            writer.WriteArrayHeader(instance.Length); //Start the packed array
            // Items run from index 0 to Length - 1, so the inner count and the trailing length are
            // equal; for example, three items give [[a, b, c], 3].
            for (int i = 0; i < instance.Length; i++)
            {
                T item = instance[i];
                serialiser.Write(item, ref writer);
            }
            writer.WriteInt32(instance.Length); //Store the real length
        }

        public Result Deserialise(ref DynamicArray<T> instance, ref MessagePackReader reader, Serialiser serialiser)
        {
            Result lengthResult = reader.ReadArrayHeader(out int outerCount);
            if (lengthResult != Result.Success)
            {
                return lengthResult;
            }
            if (outerCount != 2)
            {
                return Result.ArraySizeMismatch;
            }
            lengthResult = reader.ReadArrayHeader(out int length);
            if (lengthResult != Result.Success)
            {
                return lengthResult;
            }

            for (int i = 0; i < length; i++)
            {
                // A default slot is added before the read so instance[i] exists. Indexes start at
                // 0, so the array must start empty, as CreateInstance leaves it. If an item read
                // fails, the method returns with that default slot still in place.
                instance.Add(default);
                T item = instance[i];
                Result result = serialiser.Read(ref item, ref reader);
                if (result != Result.Success)
                {
                    return result;
                }
                instance[i] = item;
            }

            lengthResult = reader.ReadInt32(out int realLength);
            if (lengthResult != Result.Success)
            {
                return lengthResult;
            }
            // The trailing count becomes Length; in data written by Serialise it equals the item
            // count.
            instance.Length = realLength;
            
            return Result.Success;
        }

        public DynamicArray<T> CreateInstance(ref MessagePackReader reader)
        {
            Result lengthResult = reader.ReadArrayHeader(out int outerCount);
            if (lengthResult != Result.Success)
            {
                // Unlike Deserialise, a malformed header here throws instead of returning a
                // Result.
                throw new InvalidOperationException();
            }
            if (outerCount != 2)
            {
                throw new InvalidOperationException();
            }
            lengthResult = reader.ReadArrayHeader(out int length);
            if (lengthResult != Result.Success)
            {
                throw new InvalidOperationException();
            }
            // At least 2 is passed to the constructor (0 items gives 2). Length is then set to 0
            // so Deserialise fills from index 0.
            DynamicArray<T> result = new DynamicArray<T>(Math.Max(length, 2));
            result.Length = 0;
            return result;
        }
    }
}
