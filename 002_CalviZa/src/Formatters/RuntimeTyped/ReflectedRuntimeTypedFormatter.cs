/*
 * Handles fields declared as object. It writes the runtime type's name, then a flag that selects
 * one of two encodings, and deserialisation reads the same two values back in that order. When
 * GetFormatter maps the runtime type to itself, the flag is true and the serialiser's master path
 * is used. Otherwise the mapped type is written through the ordinary Serialise path.
 * CreateInstance peeks the stored type name without moving the reader so that construction can
 * happen before the real read.
 */
using System;
using CalviZa.Formatters;
using CalviZa.Formatters.Primitives;
using MessagePack;

namespace CalviZa.Formatters.RuntimeTyped
{
    public partial class ReflectedRuntimeTypedFormatter : IRuntimeTypedFormatter, IObjectFormatter
    {
        private bool CanFormat(Type type)
        {
            return type == typeof(object);
        }
        private bool RequestCycleSupport(Type type)
        {
            return type == typeof(object);
        }
        private bool RequiresConstruction(Type type)
        {
            return false;
        }
        private void Serialise(object instance, Type storageType, ref MessagePackWriter writer, Serialiser serialiser)
        {
            if (instance == null)
            {
                writer.WriteNil();
                return;
            }
            // The type written to the stream is the one GetFormatter returns, which may differ
            // from the instance's own type. The written flag tells the reader which encoding
            // follows.
            var type = GetFormatter(instance.GetType());
            PrimitiveRuntimeTypedFormatter.TypeFormatter.Instance.Serialise(type.FullName, ref writer);
            if (type == instance.GetType())
            {
                PrimitiveRuntimeTypedFormatter.BooleanFormatter.Instance.Serialise(true, ref writer);
                serialiser.SerialiseMaster(type, instance, ref writer);
            }
            else
            {
                PrimitiveRuntimeTypedFormatter.BooleanFormatter.Instance.Serialise(false, ref writer);
                serialiser.Serialise(type, instance, ref writer);
            }
        }
        private Result Deserialise(ref object instance, Type storageType, ref MessagePackReader reader, Serialiser serialiser)
        {
            // A nil token means the object was null. TryReadNil consumes that token only when it
            // is present.
            if (reader.TryReadNil())
            {
                instance = null;
                return Result.Success;
            }
            PrimitiveRuntimeTypedFormatter.TypeFormatter.Instance.Deserialise(ref reader, out var type);
            PrimitiveRuntimeTypedFormatter.BooleanFormatter.Instance.Deserialise(ref reader, out var isNormal);
            // The flag is false when the stored type differed from the runtime type. That value is
            // read into a fresh null instance, and the cyclic-reference scope is ended afterwards.
            if (!isNormal)
            {
                object instance_ = null;
                var result = serialiser.Deserialise(type, ref instance_, ref reader);
                instance = instance_;
                serialiser.EndCyclicReference();
                return result;
            }
            // Value types, and reference types whose cycle-support default is off, are constructed
            // here before the master read. Only in the reference-type case is the cyclic reference
            // ended. Reference types with cycle support are left for DeserialiseMaster.
            if (type.IsValueType)
            {
                instance = serialiser.Construct(type);
            }
            else if (!CycleSupportDefaults.Sets[type])
            {
                instance = serialiser.Construct(type);
                serialiser.EndCyclicReference();
            }
            return serialiser.DeserialiseMaster(type, out instance, ref instance, ref reader);
        }
        private object CreateInstance(Type storageType, Serialiser serialiser, ref MessagePackReader reader)
        {
            // The peek reader leaves the stream position alone, so Deserialise still reads the
            // type name itself. A nil token leaves storedType null, and it is passed to
            // GetFormatter as null.
            var peekReader = reader.CreatePeekReader();
            Type storedType = null;
            if (!peekReader.TryReadNil())
            {
                PrimitiveRuntimeTypedFormatter.TypeFormatter.Instance.Deserialise(ref peekReader, out storedType);
            }
            var type = GetFormatter(storedType);
            return serialiser.Construct(type);
        }
    }
}
