using System;
using MessagePack;

namespace CalviZa.Formatters.Primitives
{
    /// <summary>
    /// Small pieces that runtime-typed formatters write and read around their values.
    /// </summary>
    public static class PrimitiveRuntimeTypedFormatter
    {
        /// <summary>
        /// The size of the collection that follows, read from its array header.
        /// </summary>
        public sealed class HintSizeFormatter
        {
            public static readonly HintSizeFormatter Instance = new HintSizeFormatter();

            public void Deserialise(ref MessagePackReader reader, out int size)
            {
                size = reader.ReadArrayHeader();
            }
        }

        /// <summary>
        /// A type, stored by name.
        /// </summary>
        public sealed class TypeFormatter
        {
            public static readonly TypeFormatter Instance = new TypeFormatter();

            public void Serialise(string typeName, ref MessagePackWriter writer)
            {
                writer.Write(typeName);
            }

            public void Deserialise(ref MessagePackReader reader, out Type type)
            {
                type = Serialiser.ResolveType(reader.ReadString());
            }
        }

        public sealed class BooleanFormatter
        {
            public static readonly BooleanFormatter Instance = new BooleanFormatter();

            public void Serialise(bool value, ref MessagePackWriter writer)
            {
                writer.Write(value);
            }

            public void Deserialise(ref MessagePackReader reader, out bool value)
            {
                value = reader.ReadBoolean();
            }
        }
    }
}
