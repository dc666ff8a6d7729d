using System;
using MessagePack;
using MessagePack.Formatters;

namespace CalviZa.Formatters.RuntimeTyped
{
    /// <summary>
    /// CalviZa has limited multi-dimensional array support. This class handles 2D arrays.
    /// </summary>
    public class Array2DRuntimeTypedFormatter : IRuntimeTypedFormatter<Array, Array2DRuntimeTypedFormatter>
    {
        /// <summary>
        /// Handles arrays with two dimensions.
        /// </summary>
        bool IRuntimeTypedFormatter.CanFormat(Type type) => type.IsArray && type.GetArrayRank() == 2;

        /// <summary>
        /// Multi-dimensional arrays are reference types and take part in serialisation cycle checks.
        /// </summary>
        bool IObjectFormatter.RequestCycleSupport(Type type) => true;

        /// <summary>
        /// True - the array is serialised as an array.
        /// </summary>
        bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => true;

        /// <summary>
        /// Set all 1D arrays in the 2D array in order i.e. the outermost arrays are dimension 1 in the 2D array
        /// </summary>
        void IObjectFormatter.SerialiseObject(object instance, Type storageType, ref MessagePackWriter writer, Serialiser serialiser)
        {
            // Each slot along dimension 0 is written as a 1D array of the element type of the storage type.
            var elementType = storageType.GetElementType();
            var array = (Array)instance;

            // Each row along dimension 0 is copied out across dimension 1.
            for (var i = 0; i < array.GetLength(0); i++)
            {
                serialiser.Serialise(elementType.MakeArrayType(), GetRow(array, elementType, i), ref writer);
            }
        }

        /// <summary>
        /// Use the reflection API to read in (will create new instances if not already constructed)
        /// all of the 1D arrays in the 2D array
        /// </summary>
        Result IObjectFormatter.DeserialiseObject(ref object instance, Type storageType, ref MessagePackReader reader, Serialiser serialiser)
        {
            var elementType = storageType.GetElementType();
            // Each slot is read as a 1D array of the element type, e.g. int[,]
            // reads each slot as int[].
            // Type[,] etc
            var rowType = elementType.MakeArrayType();

            var array = (Array) instance;
            for (var i = 0; i < array.GetLength(0); i++)
            {
                object val = GetRow(array, elementType, i);
                var result = serialiser.Deserialise(rowType, ref val, ref reader);
                if (result.Failed) return result;

                var row = (Array)val;
                for (var j = 0; j < array.GetLength(1); j++)
                {
                    array.SetValue(row.GetValue(j), i, j);
                }
                // Reassigning instance keeps the caller's reference on the same array after each
                // slot.
                instance = array;
            }

            return Result.Success;
        }

        /// <summary>
        /// Create a new multi-dimensional array with the length of each dimension
        /// being constructed by calls to Serialiser.CreateInstance
        /// </summary>
        object IObjectFormatter.CreateInstance(Type instanceType, Serialiser serialiser, ref MessagePackReader reader)
        {
            // The array shell, with its lengths, is read first by MessagePack; each slot is then
            // filled from the reader in order.
            var array = (Array)MessagePackSerializer.Deserialize(instanceType, ref reader, serialiser.Config.ToMessagePackSerializerOptions());

            for (var i = 0; i < array.GetLength(0); i++)
            {
                var elementType = instanceType.GetElementType();
                if (!elementType.IsArray)
                {
                    // Type[,] etc
                    elementType = elementType.MakeArrayType();
                }

                var element = serialiser.CreateInstance(elementType, ref reader);
                // A single element that cannot be created aborts the whole array with null.
                if (element == null) return null;

                array.SetValue(element, i);
            }

            return array;
        }

        private static Array GetRow(Array array, Type elementType, int i)
        {
            var row = Array.CreateInstance(elementType, array.GetLength(1));
            for (var j = 0; j < row.Length; j++)
            {
                row.SetValue(array.GetValue(i, j), j);
            }
            return row;
        }
    }
}
