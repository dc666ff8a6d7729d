using MessagePack;
using UnityEngine;

namespace CalviZa.Formatters
{
    /// <summary>
    /// Written as an array of its components: x y.
    /// </summary>
    public sealed class Vector2Formatter : ValueTypedFormatter<Vector2>
    {
        public static readonly Vector2Formatter Instance = new Vector2Formatter();
        protected override MessagePackType ExpectedType => MessagePackType.Array;

        public override void Serialise(Vector2 instance, ref MessagePackWriter writer, Serialiser serialiser)
        {
            // The header is written first so Read can reject a component count other than 2.
            writer.WriteArrayHeader(2);
            writer.Write(instance.x);
            writer.Write(instance.y);
        }

        protected override Vector2 Read(ref MessagePackReader reader, Serialiser serialiser)
        {
            // A wrong count throws rather than returning a failed Result.
            if (reader.ReadArrayHeader() != 2) throw new MessagePackSerializationException("Vector2 needs 2 components.");
            // C# evaluates arguments left to right, so the first float read becomes x.
            return new Vector2(reader.ReadSingle(), reader.ReadSingle());
        }
    }
}
