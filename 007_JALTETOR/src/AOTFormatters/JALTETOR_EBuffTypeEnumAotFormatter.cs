using System;
using CalviZa;
using CalviZa.Aot;
using MessagePack;
using MessagePack.Formatters;
using UnityEngine;

namespace JALTETOR.AOTFormatters
{
    public class JALTETOR_EBuffTypeEnumAotFormatter : ITypedFormatter<EBuffType>
    {
        void ITypedFormatter.Serialise(object instance, Type storageType, ref MessagePackWriter writer, Serialiser serialiser)
            => Serialise((EBuffType) instance, ref writer, serialiser);

        Result ITypedFormatter.Deserialise(ref object instance, Type storageType, ref MessagePackReader reader, Serialiser serialiser)
        {
            return Deserialise(ref Unsafe.OptionalUnbox<EBuffType>(ref instance), ref reader, serialiser);
        }

        object ITypedFormatter.ActivateObject(Type storageType, Serialiser serialiser, ref MessagePackReader reader)
            => null;

        bool IObjectFormatter.CanHandleSubtypes(Type storageType) => true;
        bool IObjectFormatter.CanHandle(Type type) => true;

        EBuffType ITypedFormatter<EBuffType>.ActivateObject(ref MessagePackReader reader)
            => default;

        public void Serialise(EBuffType instance, ref MessagePackWriter writer, Serialiser serialiser)
        {
            writer.Write((int)instance);
        }

        public Result Deserialise(ref EBuffType instance, ref MessagePackReader reader, Serialiser serialiser)
        {
            var rawValue = reader.NextMessagePackType == MessagePackType.Integer ? reader.ReadInt32() : reader.TokeniseString().Hash;
            instance = (EBuffType)rawValue;
            return Result.Success;
        }
    }
}
