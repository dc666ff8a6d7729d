using System;
using CalviZa;
using CalviZa.Aot;
using MessagePack;
using MessagePack.Formatters;
using UnityEngine;

namespace JALTETOR.AOTFormatters
{
    public class JALTETOR_EBudgetStatusEnumAotFormatter : ITypedFormatter<EBudgetStatus>
    {
        void ITypedFormatter.Serialise(object instance, Type storageType, ref MessagePackWriter writer, Serialiser serialiser)
            => Serialise((EBudgetStatus) instance, ref writer, serialiser);

        Result ITypedFormatter.Deserialise(ref object instance, Type storageType, ref MessagePackReader reader, Serialiser serialiser)
        {
            return Deserialise(ref Unsafe.OptionalUnbox<EBudgetStatus>(ref instance), ref reader, serialiser);
        }

        object ITypedFormatter.ActivateObject(Type storageType, Serialiser serialiser, ref MessagePackReader reader)
            => null;

        bool IObjectFormatter.CanHandleSubtypes(Type storageType) => true;
        bool IObjectFormatter.CanHandle(Type type) => true;

        EBudgetStatus ITypedFormatter<EBudgetStatus>.ActivateObject(ref MessagePackReader reader)
            => default;

        public void Serialise(EBudgetStatus instance, ref MessagePackWriter writer, Serialiser serialiser)
        {
            writer.Write((int)instance);
        }

        public Result Deserialise(ref EBudgetStatus instance, ref MessagePackReader reader, Serialiser serialiser)
        {
            var rawValue = reader.NextMessagePackType == MessagePackType.Integer ? reader.ReadInt32() : reader.TokeniseString().Hash;
            instance = (EBudgetStatus)rawValue;
            return Result.Success;
        }
    }
}
