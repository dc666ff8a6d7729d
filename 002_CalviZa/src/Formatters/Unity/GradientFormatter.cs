/*
 * Serialises a Unity Gradient as a two-item MessagePack array holding its alpha keys and then its
 * colour keys, each passed to the Serialiser as a typed array. Deserialisation fills an empty
 * Gradient from CreateInstance in that same order, reading only as many fields as the stored
 * header counts. A record with one item therefore updates the alpha keys and keeps the colour keys
 * the gradient already had.
 */
using System;
using MessagePack;
using MessagePack.Formatters;
using UnityEngine;

namespace CalviZa.Formatters.Unity
{
    public class GradientFormatter : ITypedFormatter<Gradient>
    {
        #region interface implementations
        bool IObjectFormatter.RequestCycleSupport(Type type) => true;
        bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => true;

        void IObjectFormatter.SerialiseObject(object instance, Type instanceType, ref MessagePackWriter writer, Serialiser serialiser)
        {
            this.Serialise((Gradient)instance, ref writer, serialiser);
        }

        /// <summary>
        /// Writing the typed instance back through the ref parameter hands the filled gradient to
        /// the caller.
        /// </summary>
        Result IObjectFormatter.DeserialiseObject(ref object instance, Type instanceType, ref MessagePackReader reader, Serialiser serialiser)
        {
            var typedInstance = (Gradient)instance;
            var result = Deserialise(ref typedInstance, ref reader, serialiser);
            instance = typedInstance;
            return result;
        }

        object IObjectFormatter.CreateInstance(Type instanceType, Serialiser serialiser, ref MessagePackReader reader) => CreateInstance(ref reader);

        #endregion

        #region typed implementations

        public void Serialise(Gradient instance, ref MessagePackWriter writer, Serialiser serialiser)
        {
            // The header count of 2 is what Deserialise compares against.
            writer.WriteArrayHeader(2);

            serialiser.Serialise(typeof(GradientAlphaKey[]), instance.alphaKeys, ref writer);
            serialiser.Serialise(typeof(GradientColorKey[]), instance.colorKeys, ref writer);
        }

        public Result Deserialise(ref Gradient instance, ref MessagePackReader reader, Serialiser serialiser)
        {
            var count = reader.ReadArrayHeader();

            if (count >= 1)
            {
                // Each key array is read into a fresh slot and assigned only when the result
                // really is an array of the expected type, so a null result keeps the gradient's
                // current keys.
                object alphaKeysSave = default(GradientAlphaKey[]);
                var alphaKeysResult = serialiser.Deserialise(typeof(GradientAlphaKey[]), ref alphaKeysSave, ref reader);
                if (alphaKeysResult.Failed) return alphaKeysResult;
                if (alphaKeysSave is GradientAlphaKey[] alphaKeysArray)
                {
                    instance.alphaKeys = alphaKeysArray;
                }
            }

            if (count >= 2)
            {
                object colorKeysSave = default(GradientColorKey[]);
                var colorKeysResult = serialiser.Deserialise(typeof(GradientColorKey[]), ref colorKeysSave, ref reader);
                if (colorKeysResult.Failed) return colorKeysResult;
                if (colorKeysSave is GradientColorKey[] colorKeysArray)
                {
                    instance.colorKeys = colorKeysArray;
                }
            }

            return Result.Success;
        }

        /// <summary>
        /// Nothing is read from the reader here; Deserialise supplies the keys.
        /// </summary>
        public Gradient CreateInstance(ref MessagePackReader reader)
        {
            return new Gradient();
        }
        #endregion
    }
}
