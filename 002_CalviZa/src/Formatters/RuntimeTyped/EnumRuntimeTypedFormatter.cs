using System;
using System.Collections.Generic;
using MessagePack;

namespace CalviZa.Formatters.RuntimeTyped
{
    /// <summary>
    /// Formatter for types that implement <see cref="Enum"/>.
    /// </summary>
    public class EnumRuntimeTypedFormatter : IRuntimeTypedFormatter<Enum, EnumRuntimeTypedFormatter>
    {
        /// <summary>
        /// "Jump codes" according to the <see cref="Type.GetTypeCode(System.Type)"/>
        /// of the enum underlying type.
        /// </summary>
        private static readonly Dictionary<Type, int> typeToJumpCode;

        /// <summary>
        /// Handles enum types.
        /// </summary>
        bool IRuntimeTypedFormatter.CanFormat(Type type) => type.IsEnum;

        /// <summary>
        /// False - enums are values and take no part in cycle detection.
        /// </summary>
        bool IObjectFormatter.RequestCycleSupport(Type type) => false;

        /// <summary>
        /// False - this is not a top-level array type. The top-level object is not able to be resolved and therefore doesn't have format information
        /// </summary>
        bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => false;

        /// <summary>
        /// Call serialise on the underlying type with the underlying value.
        /// </summary>
        void IObjectFormatter.SerialiseObject(object instance, Type storageType, ref MessagePackWriter writer, Serialiser serialiser)
        {
            var underlyingType = storageType.GetEnumUnderlyingType();
            // The enum is converted to its underlying integral type so that type's formatter
            // writes a plain number.
            var underlyingValue = Convert.ChangeType(instance, underlyingType);

            serialiser.Serialise(underlyingType, underlyingValue, ref writer);
        }

        /// <summary>
        /// Entirely rewrite the enum instance by parsing it from the underlying type.
        /// </summary>
        Result IObjectFormatter.DeserialiseObject(ref object instance, Type storageType, ref MessagePackReader reader, Serialiser serialiser)
        {
            // the underlying object will be constructed by deserialising it according to its resolver
            object underlying = default(int);
            // The underlying type drives the read; the int default is only a starting box and is
            // replaced.
            var underlyingType = storageType.GetEnumUnderlyingType();
            { var result = serialiser.Deserialise(underlyingType, ref underlying, ref reader); if (result.Failed) return result; }
            
            // create the enum instance from the underlying value
            // by *entirely* discarding the previous underlying object and its value.
            instance = Enum.ToObject(storageType, underlying);
            return Result.Success;
        }

        /// <summary>
        /// Create the underlying value and convert it to the enum type.
        /// </summary>
        object IObjectFormatter.CreateInstance(Type storageType, Serialiser serialiser, ref MessagePackReader reader)
        {
            var underlying = serialiser.CreateInstance(storageType.GetEnumUnderlyingType(), ref reader);
            if (underlying == null) return null;

            // Enum.ToObject turns the created underlying number into the enum, e.g. 2 with an
            // int-backed enum gives the member equal to 2.
            return Enum.ToObject(storageType, underlying);
        }

        /// <summary>
        /// Build the "jump table"
        /// </summary>
        static EnumRuntimeTypedFormatter()
        {
            // Native-sized integers share the 64-bit codes with long and ulong.
            typeToJumpCode = new Dictionary<Type, int>
            {
                { typeof(int), (int) TypeCode.Int32 },
                { typeof(uint), (int) TypeCode.UInt32 },
                { typeof(byte), (int) TypeCode.Byte },
                { typeof(sbyte), (int) TypeCode.SByte },
                { typeof(short), (int) TypeCode.Int16 },
                { typeof(ushort), (int) TypeCode.UInt16 },
                { typeof(long), (int) TypeCode.Int64 },
                { typeof(ulong), (int) TypeCode.UInt64 },
                { typeof(IntPtr), (int) TypeCode.Int64 },
                { typeof(UIntPtr), (int) TypeCode.UInt64 },
            };
        }
    }
}
