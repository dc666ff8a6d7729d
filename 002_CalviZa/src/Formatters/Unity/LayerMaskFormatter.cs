/*
 * Serialises a Unity LayerMask as its int value alone, with no surrounding array, by passing the
 * value to the Serialiser as an int and reading it back the same way.
 */
using System;
using MessagePack;
using MessagePack.Formatters;
using UnityEngine;

namespace CalviZa.Formatters.Unity
{
    /// <summary>
    /// CalviZa support for Unity LayerMask
    /// </summary>
    public class LayerMaskFormatter : ITypedFormatter<LayerMask>
    {
        #region interface implementations
        public bool RequestCycleSupport(Type type) => false;
        public bool WillSerialiseOutermostAsArray(Type type) => false;

        public void SerialiseObject(object instance, Type instanceType, ref MessagePackWriter writer, Serialiser serialiser)
        {
            this.Serialise((LayerMask)instance, ref writer, serialiser);
        }

        /// <summary>
        /// LayerMask is a struct, so the boxed instance is unboxed into a copy, updated, and boxed
        /// back into instance; without the write-back the caller's boxed value would keep its old
        /// mask.
        /// </summary>
        public Result DeserialiseObject(ref object instance, Type instanceType, ref MessagePackReader reader, Serialiser serialiser)
        {
            var typedInstance = (LayerMask)instance;
            var result = Deserialise(ref typedInstance, ref reader, serialiser);
            instance = typedInstance;
            return result;
        }

        public object CreateInstance(Type storageType, Serialiser serialiser, ref MessagePackReader reader) => CreateInstance(ref reader);

        #endregion

        #region typed implementations

        public void Serialise(LayerMask model, ref MessagePackWriter writer, Serialiser serialiser)
        {
            serialiser.Serialise(typeof(int), model.value, ref writer);
        }

        public Result Deserialise(ref LayerMask model, ref MessagePackReader reader, Serialiser serialiser)
        {
            // Reading starts from the current mask value, and the mask is only changed once the
            // int read succeeds.
            object val = model.value;
            var result = serialiser.Deserialise(typeof(int), ref val, ref reader);
            if (result.Failed) return result;

            model.value = (int)val;
            return Result.Success;
        }

        /// <summary>
        /// Returns the default mask, whose value is 0, for Deserialise to overwrite.
        /// </summary>
        public LayerMask CreateInstance(ref MessagePackReader reader)
        {
            return default(LayerMask);
        }
        #endregion
    }
}
