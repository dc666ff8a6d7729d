using MessagePack;
using UnityEngine;

namespace CalviZa.Formatters
{
    /// <summary>
    /// Written as an array of its components: r g b a.
    /// </summary>
    public sealed class ColorFormatter : ValueTypedFormatter<Color>
    {
        public static readonly ColorFormatter Instance = new ColorFormatter();
        protected override MessagePackType ExpectedType => MessagePackType.Array;

        public override void Serialise(Color instance, ref MessagePackWriter writer, Serialiser serialiser)
        {
            writer.WriteArrayHeader(4);
            // Components go out as 32-bit floats in r, g, b, a order, which Read relies on.
            writer.Write(instance.r);
            writer.Write(instance.g);
            writer.Write(instance.b);
            writer.Write(instance.a);
        }

        protected override Color Read(ref MessagePackReader reader, Serialiser serialiser)
        {
            // A length other than 4 throws before any component is read.
            if (reader.ReadArrayHeader() != 4) throw new MessagePackSerializationException("Color needs 4 components.");
            // Arguments evaluate left to right, so the four reads fill r, g, b, a in written
            // order.
            return new Color(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle());
        }
    }
}
