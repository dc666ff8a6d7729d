using System;
using CalviZa;
using CalviZa.Aot;
using MessagePack;
using MessagePack.Formatters;
using UnityEngine;

namespace JALTETOR.AOTFormatters
{
    public class JALTETOR_ECLeavingCampus_EReasonEnumAotFormatter : ITypedFormatter<ECLeavingCampus.EReason>
    {
        void ITypedFormatter.Serialise(object instance, Type storageType, ref MessagePackWriter writer, Serialiser serialiser)
            => Serialise((ECLeavingCampus.EReason) instance, ref writer, serialiser);

        Result ITypedFormatter.Deserialise(ref object instance, Type storageType, ref MessagePackReader reader, Serialiser serialiser)
        {
            return Deserialise(ref Unsafe.OptionalUnbox<ECLeavingCampus.EReason>(ref instance), ref reader, serialiser);
        }

        object ITypedFormatter.ActivateObject(Type storageType, Serialiser serialiser, ref MessagePackReader reader)
            => null;

        bool IObjectFormatter.CanHandleSubtypes(Type storageType) => true;
        bool IObjectFormatter.CanHandle(Type type) => true;

        ECLeavingCampus.EReason ITypedFormatter<ECLeavingCampus.EReason>.ActivateObject(ref MessagePackReader reader)
            => default;

        public void Serialise(ECLeavingCampus.EReason instance, ref MessagePackWriter writer, Serialiser serialiser)
        {
            writer.Write((int)instance);
        }

        public Result Deserialise(ref ECLeavingCampus.EReason instance, ref MessagePackReader reader, Serialiser serialiser)
        {
            var rawValue = reader.NextMessagePackType == MessagePackType.Integer ? reader.ReadInt32() : reader.TokeniseString().Hash;
            instance = (ECLeavingCampus.EReason)rawValue;
            return Result.Success;
        }
    }
}
