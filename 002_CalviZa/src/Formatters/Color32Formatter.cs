using MessagePack;
using UnityEngine;

namespace CalviZa.Formatters
{
    /// <summary>
    /// Written as an array of its components: r g b a.
    /// </summary>
    public sealed class Color32Formatter : ValueTypedFormatter<Color32>
    {
        public static readonly Color32Formatter Instance = new Color32Formatter();
        protected override MessagePackType ExpectedType => MessagePackType.Array;

        public override void Serialise(Color32 instance, ref MessagePackWriter writer, Serialiser serialiser)
        {
            writer.WriteArrayHeader(4);
            // Order r, g, b, a must match Read.
            writer.Write(instance.r);
            writer.Write(instance.g);
            writer.Write(instance.b);
            writer.Write(instance.a);
        }

        protected override Color32 Read(ref MessagePackReader reader, Serialiser serialiser)
        {
            // A length other than 4 throws before any component is read.
            if (reader.ReadArrayHeader() != 4) throw new MessagePackSerializationException("Color32 needs 4 components.");
            // Arguments evaluate left to right, so the reads fill r, g, b, a in written order.
            return new Color32(reader.ReadByte(), reader.ReadByte(), reader.ReadByte(), reader.ReadByte());
        }
    }
}
