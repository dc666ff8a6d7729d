using MessagePack;
using UnityEngine;

namespace CalviZa.Formatters
{
    /// <summary>
    /// Written as an array of its components: x y z w.
    /// </summary>
    public sealed class Vector4Formatter : ValueTypedFormatter<Vector4>
    {
        public static readonly Vector4Formatter Instance = new Vector4Formatter();
        protected override MessagePackType ExpectedType => MessagePackType.Array;

        public override void Serialise(Vector4 instance, ref MessagePackWriter writer, Serialiser serialiser)
        {
            // The header is written first so Read can reject a component count other than 4.
            writer.WriteArrayHeader(4);
            writer.Write(instance.x);
            writer.Write(instance.y);
            writer.Write(instance.z);
            writer.Write(instance.w);
        }

        protected override Vector4 Read(ref MessagePackReader reader, Serialiser serialiser)
        {
            // A wrong count throws rather than returning a failed Result.
            if (reader.ReadArrayHeader() != 4) throw new MessagePackSerializationException("Vector4 needs 4 components.");
            // Arguments are evaluated left to right, so the floats read fill x, y, z and w in that
            // order.
            return new Vector4(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle());
        }
    }
}
