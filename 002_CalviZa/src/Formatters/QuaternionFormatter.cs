using MessagePack;
using UnityEngine;

namespace CalviZa.Formatters
{
    /// <summary>
    /// Written as an array of its components: x y z w.
    /// </summary>
    public sealed class QuaternionFormatter : ValueTypedFormatter<Quaternion>
    {
        public static readonly QuaternionFormatter Instance = new QuaternionFormatter();
        protected override MessagePackType ExpectedType => MessagePackType.Array;

        public override void Serialise(Quaternion instance, ref MessagePackWriter writer, Serialiser serialiser)
        {
            writer.WriteArrayHeader(4);
            // Order x, y, z, w, with w last, must match Read.
            writer.Write(instance.x);
            writer.Write(instance.y);
            writer.Write(instance.z);
            writer.Write(instance.w);
        }

        protected override Quaternion Read(ref MessagePackReader reader, Serialiser serialiser)
        {
            // A length other than 4 throws before any component is read.
            if (reader.ReadArrayHeader() != 4) throw new MessagePackSerializationException("Quaternion needs 4 components.");
            // Arguments evaluate left to right, so the four reads fill x, y, z, w in written
            // order.
            return new Quaternion(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle());
        }
    }
}
