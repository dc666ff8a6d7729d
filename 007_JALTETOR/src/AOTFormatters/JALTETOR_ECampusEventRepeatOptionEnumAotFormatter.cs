/*
 * Converts the ECampusEventRepeatOption enum to and from one MessagePack value for the Serialiser,
 * with no array, header or version data.
 */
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
        bool IObjectFormatter.RequestCycleSupport(Type type) => false;
        bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => false;

        void IObjectFormatter.SerialiseObject(object instance, Type storageType, ref MessagePackWriter writer, Serialiser serialiser)
            => Serialise((ECampusEventRepeatOption) instance, ref writer, serialiser);

        Result IObjectFormatter.DeserialiseObject(ref object instance, Type storageType, ref MessagePackReader reader, Serialiser serialiser)
        {
            return Deserialise(ref Unsafe.OptionalUnbox<ECampusEventRepeatOption>(ref instance), ref reader, serialiser);
        }

        /// <summary>
        /// Returns null; values are produced only by Deserialise.
        /// </summary>
        object IObjectFormatter.CreateInstance(Type storageType, Serialiser serialiser, ref MessagePackReader reader)
            => null;

        bool CanHandleSubtypes(Type storageType) => true;
        bool CanHandle(Type type) => true;

        ECampusEventRepeatOption ActivateObject(ref MessagePackReader reader)
            => default;

        public void Serialise(ECampusEventRepeatOption instance, ref MessagePackWriter writer, Serialiser serialiser)
        {
            // Stores the underlying int, so a member whose value is 3 is written as the integer 3.
            writer.Write((int)instance);
        }

        public Result Deserialise(ref ECampusEventRepeatOption instance, ref MessagePackReader reader, Serialiser serialiser)
        {
            // Integer tokens are read as-is; any other token is read as a string, and its
            // tokenised Hash is used as the raw value.
            var rawValue = reader.NextMessagePackType == MessagePackType.Integer ? reader.ReadInt32() : reader.TokeniseString().Hash;
            // The cast keeps any int, including values without a named member, and the method
            // returns Success on every path.
            instance = (ECampusEventRepeatOption)rawValue;
            return Result.Success;
        }
    }
}
