using System;
using CalviZa.Formatters.Primitives;
using MessagePack;

namespace CalviZa.Formatters.RuntimeTyped
{
    /// <summary>
    /// A type is written as its assembly-qualified name.
    /// </summary>
    public partial class TypeRuntimeTypedFormatter : IRuntimeTypedFormatter<Type, TypeRuntimeTypedFormatter>
    {
        bool IRuntimeTypedFormatter.CanFormat(Type type) => CanFormat(type);
        bool IObjectFormatter.RequestCycleSupport(Type type) => RequestCycleSupport(type);
        /// <summary>
        /// The type is written as a bare string, not as an array.
        /// </summary>
        bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => false;

        object IObjectFormatter.CreateInstance(Type storageType, Serialiser serialiser, ref MessagePackReader reader)
            => CreateInstance(storageType, serialiser, ref reader);

        void IObjectFormatter.SerialiseObject(object instance, Type storageType, ref MessagePackWriter writer, Serialiser serialiser)
        {
            // The assembly-qualified name lets the type be found again from outside the assembly
            // that wrote it.
            PrimitiveRuntimeTypedFormatter.TypeFormatter.Instance.Serialise(((Type) instance).AssemblyQualifiedName, ref writer);
        }

        Result IObjectFormatter.DeserialiseObject(ref object instance, Type storageType, ref MessagePackReader reader, Serialiser serialiser)
        {
            PrimitiveRuntimeTypedFormatter.TypeFormatter.Instance.Deserialise(ref reader, out var type);
            instance = type;
            // instance is set even when the lookup fails, so the caller receives null alongside
            // the error.
            return type == null ? Result.Error("Stored type cannot be found.") : Result.Success;
        }
    }
}
