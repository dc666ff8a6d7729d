/*
 * Handles Nullable<T> types by writing a null as nil and any other value as its underlying type.
 * On reading, it checks for nil with a peek reader. If the value is not nil, it constructs the
 * underlying value through a shared static holder and then deserialises into the Nullable's
 * "value" field. An attribute on the storage type can turn off the nil check, so the value is
 * always read.
 */
using System;
using System.Reflection;
using MessagePack;

namespace CalviZa.Formatters.RuntimeTyped
{
    public partial class NullableRuntimeTypedFormatter : IRuntimeTypedFormatter, IObjectFormatter
    {
        private bool RequestCycleSupport(Type type)
        {
            return false;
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
            }
            else
            {
                // A boxed int? holding 5 is written exactly as an int 5 would be. No marker
                // separates nullable values from plain ones.
                serialiser.SerialiseInternal(Nullable.GetUnderlyingType(storageType), instance, ref writer);
            }
        }
        private Result Deserialise(ref object instance, Type storageType, ref MessagePackReader reader, Serialiser serialiser)
        {
            bool isNil;
            // When DeserialiseToNullableAttribute is present, the nil check is skipped and a value
            // is always deserialised.
            if (storageType.GetCustomAttribute<DeserialiseToNullableAttribute>() != null)
            {
                isNil = false;
            }
            else
            {
                // Using a peek reader leaves the real reader unmoved, so the nil token is still
                // there for Skip to consume below.
                var peekReader = reader.CreatePeekReader();
                isNil = peekReader.TryReadNil();
            }
            Result result;
            if (isNil)
            {
                instance = null;
                reader.Skip();
                result = Result.Success;
            }
            else
            {
                // CreateInstance returns null and stores the constructed underlying value
                // elsewhere, so the instance passed on is null at this point.
                instance = CreateInstance(storageType, serialiser, ref reader);
                result = serialiser.DeserialiseInternal(Reflector.GetField(storageType, "value"), ref instance, Nullable.GetUnderlyingType(storageType), ref reader);
            }
            return result;
        }
        private object CreateInstance(Type storageType, Serialiser serialiser, ref MessagePackReader reader)
        {
#pragma warning disable 612
            // The underlying value built by the serialiser is placed on the shared
            // StaticEmptyConstructedFormatter instance rather than returned.
            StaticEmptyConstructedFormatter.Instance.CreatedInstance = serialiser.Construct(Nullable.GetUnderlyingType(storageType));
#pragma warning restore 612
            return null;
        }
        private bool CanFormat(Type type)
        {
            // Nullable.GetUnderlyingType returns non-null only for closed Nullable<T> types, so
            // int? matches and int does not.
            return Nullable.GetUnderlyingType(type) != null;
        }
    }
}
