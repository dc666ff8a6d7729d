/*
 * Converts the EBuffType enum to and from one MessagePack value for the Serialiser, with no array,
 * header or version data.
 */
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
        bool IObjectFormatter.RequestCycleSupport(Type type) => false;
        bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => false;

        void IObjectFormatter.SerialiseObject(object instance, Type storageType, ref MessagePackWriter writer, Serialiser serialiser)
            => Serialise((EBuffType) instance, ref writer, serialiser);

        Result IObjectFormatter.DeserialiseObject(ref object instance, Type storageType, ref MessagePackReader reader, Serialiser serialiser)
        {
            return Deserialise(ref Unsafe.OptionalUnbox<EBuffType>(ref instance), ref reader, serialiser);
        }

        /// <summary>
        /// Returns null; values are produced only by Deserialise.
        /// </summary>
        object IObjectFormatter.CreateInstance(Type storageType, Serialiser serialiser, ref MessagePackReader reader)
            => null;

        bool CanHandleSubtypes(Type storageType) => true;
        bool CanHandle(Type type) => true;

        EBuffType ActivateObject(ref MessagePackReader reader)
            => default;

        public void Serialise(EBuffType instance, ref MessagePackWriter writer, Serialiser serialiser)
        {
            // Stores the enum as its underlying int; a member with value 2 is written as the
            // integer 2.
            writer.Write((int)instance);
        }

        public Result Deserialise(ref EBuffType instance, ref MessagePackReader reader, Serialiser serialiser)
        {
            // Integer tokens are read as-is; any other token is read as a string, and its
            // tokenised Hash is used instead.
            var rawValue = reader.NextMessagePackType == MessagePackType.Integer ? reader.ReadInt32() : reader.TokeniseString().Hash;
            // The cast accepts any int, named or not, and the method returns Success on every
            // path.
            instance = (EBuffType)rawValue;
            return Result.Success;
        }
    }
}
