using System;
using MessagePack;
using MessagePack.Formatters;

namespace CalviZa.Formatters.RuntimeTyped
{
    /// <summary>
    /// Formatter for single-dimensional arrays of unknown "common base" type
    /// </summary>
    public class ArrayRuntimeTypedFormatter : IRuntimeTypedFormatter<Array, ArrayRuntimeTypedFormatter>
    {
        /// <summary>
        /// Handles single-dimensional arrays.
        /// </summary>
        bool IRuntimeTypedFormatter.CanFormat(Type type) => type.IsArray && type.GetArrayRank() == 1;

        /// <summary>
        /// Arrays are reference types and take part in serialisation cycle checks.
        /// </summary>
        bool IObjectFormatter.RequestCycleSupport(Type type) => true;

        /// <summary>
        /// True - the array is serialised as an array.
        /// </summary>
        bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => true;

        /// <summary>
        /// Serialise an array by iterating its elements
        /// </summary>
        void IObjectFormatter.SerialiseObject(object instance, Type storageType, ref MessagePackWriter writer, Serialiser serialiser)
        {
            // Elements are written with the declared element type, not each element's runtime
            // type.
            var elementType = storageType.GetElementType();

            writer.WriteArrayHeader(((Array) instance).Length);
            for (var i = 0; i < ((Array) instance).Length; i++)
            {
                serialiser.Serialise(elementType, ((Array) instance).GetValue(i), ref writer);
            }
        }

        /// <summary>
        /// Deserialise an array by iterating each indexed slot, potentially
        /// constructing instances as it goes.
        /// 
        /// Index is done with a boxed Array.Get/Set, as the instance is typed
        /// object at this point. (Array's underlying type is preserved)
        /// </summary>
        Result IObjectFormatter.DeserialiseObject(ref object instance, Type storageType, ref MessagePackReader reader, Serialiser serialiser)
        {
            var elementType = storageType.GetElementType();

            var array = (Array) instance;
            // The loop runs over the existing length, so the array must already be sized to the
            // stored element count that the header gives.
            reader.ReadArrayHeader();
            for (var i = 0; i < array.Length; i++)
            {
                // The current slot value is passed in so an existing element can be filled in
                // place.
                var val = array.GetValue(i);
                var result = serialiser.Deserialise(elementType, ref val, ref reader);
                if (result.Failed) return result;

                array.SetValue(val, i);
                instance = array;
            }

            return Result.Success;
        }

        /// <summary>
        /// Create an empty instance of the array type, sized by the stored array header; the
        /// elements are then read by DeserialiseObject.
        /// </summary>
        object IObjectFormatter.CreateInstance(Type instanceType, Serialiser serialiser, ref MessagePackReader reader)
        {
            return Array.CreateInstance(instanceType.GetElementType(), reader.ReadArrayHeader());
        }
    }
}
