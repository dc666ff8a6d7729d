/*
 * Serialises a Unity RectOffset as a four-item MessagePack array of left, right, top and bottom,
 * each written through the Serialiser as an int. Deserialisation fills the RectOffset from
 * CreateInstance in the same order, checking the stored header count before each field. A record
 * of length 2 therefore sets left and right and keeps the current top and bottom.
 */
using System;
using MessagePack;
using MessagePack.Formatters;
using UnityEngine;

namespace CalviZa.Formatters.Unity
{
    public class RectOffsetFormatter : ITypedFormatter<RectOffset>
    {
        #region interface implementations
        bool IObjectFormatter.RequestCycleSupport(Type type) => true;
        bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => true;

        void IObjectFormatter.SerialiseObject(object instance, Type instanceType, ref MessagePackWriter writer, Serialiser serialiser)
        {
            this.Serialise((RectOffset)instance, ref writer, serialiser);
        }

        /// <summary>
        /// The typed Deserialise takes the instance by ref, so the value it ends with is copied
        /// back into the caller's object reference.
        /// </summary>
        Result IObjectFormatter.DeserialiseObject(ref object instance, Type instanceType, ref MessagePackReader reader, Serialiser serialiser)
        {
            var typedInstance = (RectOffset)instance;
            var result = Deserialise(ref typedInstance, ref reader, serialiser);
            instance = typedInstance;
            return result;
        }

        object IObjectFormatter.CreateInstance(Type instanceType, Serialiser serialiser, ref MessagePackReader reader) => CreateInstance(ref reader);

        #endregion

        #region typed implementations

        public void Serialise(RectOffset instance, ref MessagePackWriter writer, Serialiser serialiser)
        {
            // The field order here must match the order of the count checks in Deserialise;
            // swapping two writes would load the values into the wrong sides.
            writer.WriteArrayHeader(4);
            serialiser.Serialise(typeof(int), instance.left, ref writer);
            serialiser.Serialise(typeof(int), instance.right, ref writer);
            serialiser.Serialise(typeof(int), instance.top, ref writer);
            serialiser.Serialise(typeof(int), instance.bottom, ref writer);
        }

        public Result Deserialise(ref RectOffset instance, ref MessagePackReader reader, Serialiser serialiser)
        {
            var count = reader.ReadArrayHeader();

            if (count >= 1)
            {
                // Each field read starts from the current side value and is written only after its
                // read succeeds, so a failure on a later side returns with the earlier sides
                // already set.
                object left = instance.left;
                var leftResult = serialiser.Deserialise(typeof(int), ref left, ref reader);
                if (leftResult.Failed) return leftResult;
                instance.left = (int)left;
            }

            if (count >= 2)
            {
                object right = instance.right;
                var rightResult = serialiser.Deserialise(typeof(int), ref right, ref reader);
                if (rightResult.Failed) return rightResult;
                instance.right = (int)right;
            }

            if (count >= 3)
            {
                object top = instance.top;
                var topResult = serialiser.Deserialise(typeof(int), ref top, ref reader);
                if (topResult.Failed) return topResult;
                instance.top = (int)top;
            }

            if (count >= 4)
            {
                object bottom = instance.bottom;
                var bottomResult = serialiser.Deserialise(typeof(int), ref bottom, ref reader);
                if (bottomResult.Failed) return bottomResult;
                instance.bottom = (int)bottom;
            }

            return Result.Success;
        }

        /// <summary>
        /// The reader is left untouched; all four sides are filled by Deserialise.
        /// </summary>
        public RectOffset CreateInstance(ref MessagePackReader reader)
        {
            return new RectOffset();
        }
        #endregion
    }
}
