using System;
using CalviZa;
using CalviZa.Aot;
using MessagePack;
using MessagePack.Formatters;
using UnityEngine;

namespace JALTETOR.AOTFormatters
{
    public class JALTETOR_ECampusEventRepeatOptionEnumAotFormatter : ITypedFormatter<ECampusEventRepeatOption>
    {
        void ITypedFormatter.Serialise(object instance, Type storageType, ref MessagePackWriter writer, Serialiser serialiser)
            => Serialise((ECampusEventRepeatOption) instance, ref writer, serialiser);

        Result ITypedFormatter.Deserialise(ref object instance, Type storageType, ref MessagePackReader reader, Serialiser serialiser)
        {
            return Deserialise(ref Unsafe.OptionalUnbox<ECampusEventRepeatOption>(ref instance), ref reader, serialiser);
        }

        object ITypedFormatter.ActivateObject(Type storageType, Serialiser serialiser, ref MessagePackReader reader)
            => null;

        bool IObjectFormatter.CanHandleSubtypes(Type storageType) => true;
        bool IObjectFormatter.CanHandle(Type type) => true;

        ECampusEventRepeatOption ITypedFormatter<ECampusEventRepeatOption>.ActivateObject(ref MessagePackReader reader)
            => default;

        public void Serialise(ECampusEventRepeatOption instance, ref MessagePackWriter writer, Serialiser serialiser)
        {
            writer.Write((int)instance);
        }

        public Result Deserialise(ref ECampusEventRepeatOption instance, ref MessagePackReader reader, Serialiser serialiser)
        {
            var rawValue = reader.NextMessagePackType == MessagePackType.Integer ? reader.ReadInt32() : reader.TokeniseString().Hash;
            instance = (ECampusEventRepeatOption)rawValue;
            return Result.Success;
        }
    }
}
