/*
 * Serialises a Unity AnimationCurve as a three-item MessagePack array of pre-wrap mode, post-wrap
 * mode and keyframes. Each is written through the Serialiser, so the wrap modes and the keyframe
 * array use their own formatters. Deserialisation first gets an empty curve from CreateInstance
 * and then fills it in the same field order. It reads only as many fields as the stored header
 * counts, so a shorter record leaves the later fields at their current values.
 */
using System;
using MessagePack;
using MessagePack.Formatters;
using UnityEngine;

namespace CalviZa.Formatters.Unity
{
    public class AnimationCurveFormatter : ITypedFormatter<AnimationCurve>
    {
        #region interface implementations
        bool IObjectFormatter.RequestCycleSupport(Type type) => true;
        bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => true;

        void IObjectFormatter.SerialiseObject(object instance, Type instanceType, ref MessagePackWriter writer, Serialiser serialiser)
        {
            this.Serialise((AnimationCurve)instance, ref writer, serialiser);
        }

        /// <summary>
        /// The object instance is cast, filled by the typed Deserialise and written back through
        /// the ref parameter, so the caller sees the instance the typed method ends with.
        /// </summary>
        Result IObjectFormatter.DeserialiseObject(ref object instance, Type instanceType, ref MessagePackReader reader, Serialiser serialiser)
        {
            var typedInstance = (AnimationCurve)instance;
            var result = Deserialise(ref typedInstance, ref reader, serialiser);
            instance = typedInstance;
            return result;
        }

        object IObjectFormatter.CreateInstance(Type instanceType, Serialiser serialiser, ref MessagePackReader reader) => CreateInstance(ref reader);

        #endregion

        #region typed implementations

        public void Serialise(AnimationCurve instance, ref MessagePackWriter writer, Serialiser serialiser)
        {
            writer.WriteArrayHeader(3);

            serialiser.Serialise(typeof(WrapMode), instance.preWrapMode, ref writer);
            serialiser.Serialise(typeof(WrapMode), instance.postWrapMode, ref writer);
            serialiser.Serialise(typeof(Keyframe[]), instance.keys, ref writer);
        }

        public Result Deserialise(ref AnimationCurve instance, ref MessagePackReader reader, Serialiser serialiser)
        {
            // A count of 2, for example, sets both wrap modes and keeps the curve's existing keys.
            var count = reader.ReadArrayHeader();

            if (count >= 1)
            {
                object preWrapMode = default;
                var preWrapRes = serialiser.Deserialise(typeof(WrapMode), ref preWrapMode, ref reader);
                if (preWrapRes.Failed) return preWrapRes;
                instance.preWrapMode = (WrapMode)preWrapMode;
            }
            if (count >= 2)
            {
                object postWrapMode = default;
                var postWrapRes = serialiser.Deserialise(typeof(WrapMode), ref postWrapMode, ref reader);
                if (postWrapRes.Failed) return postWrapRes;
                instance.postWrapMode = (WrapMode)postWrapMode;
            }
            if (count >= 3)
            {
                // Reading starts from the curve's current keys; a result that is not a Keyframe
                // array, such as null, leaves them unchanged.
                object keys = instance.keys;
                var keysResult = serialiser.Deserialise(typeof(Keyframe[]), ref keys, ref reader);
                if (keysResult.Failed) return keysResult;
                if (keys is Keyframe[] keysArray)
                {
                    instance.keys = keysArray;
                }
            }

            return Result.Success;
        }

        /// <summary>
        /// The reader is not read here; the fields come later from Deserialise.
        /// </summary>
        public AnimationCurve CreateInstance(ref MessagePackReader reader)
        {
            return new AnimationCurve();
        }
        #endregion
    }
}
