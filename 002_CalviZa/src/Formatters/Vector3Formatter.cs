using MessagePack;
using UnityEngine;

namespace CalviZa.Formatters
{
    /// <summary>
    /// Written as an array of its components: x y z.
    /// </summary>
    public sealed class Vector3Formatter : ValueTypedFormatter<Vector3>
    {
        public static readonly Vector3Formatter Instance = new Vector3Formatter();
        protected override MessagePackType ExpectedType => MessagePackType.Array;

        public override void Serialise(Vector3 instance, ref MessagePackWriter writer, Serialiser serialiser)
        {
            // The header is written first so Read can reject a component count other than 3.
            writer.WriteArrayHeader(3);
            writer.Write(instance.x);
            writer.Write(instance.y);
            writer.Write(instance.z);
        }

        protected override Vector3 Read(ref MessagePackReader reader, Serialiser serialiser)
        {
            // A wrong count throws rather than returning a failed Result.
            if (reader.ReadArrayHeader() != 3) throw new MessagePackSerializationException("Vector3 needs 3 components.");
            // Arguments are evaluated left to right, so the floats read fill x, y and z in that
            // order.
            return new Vector3(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle());
        }
    }
}
