// Stand-in for MessagePack's Unity resolver (MessagePack.Unity.UnityResolver), not the real one: only the members this project calls.
using System.Reflection;
using MessagePack.Formatters;
using MessagePack.Resolvers;

namespace MessagePack.Unity
{
    /// <summary>
    /// Serves the Unity engine's value types, each written as an array of its public fields in
    /// declaration order.
    /// </summary>
    public sealed class UnityResolver : IFormatterResolver
    {
        public static readonly UnityResolver Instance = new UnityResolver();

        public IMessagePackFormatter<T> GetFormatter<T>()
        {
            // Serves any UnityEngine value type by its public fields; the real resolver covers
            // only a fixed list of types.
            return typeof(T).IsValueType && typeof(T).Namespace == "UnityEngine" ? FieldArrayFormatter<T>.Instance : null;
        }

        private sealed class FieldArrayFormatter<T> : IMessagePackFormatter<T>
        {
            public static readonly FieldArrayFormatter<T> Instance = new FieldArrayFormatter<T>();

            private static readonly FieldInfo[] Fields = typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public);

            public void Serialize(ref MessagePackWriter writer, T value, MessagePackSerializerOptions options)
            {
                options = WithUnityTypes(options);
                writer.WriteArrayHeader(Fields.Length);
                foreach (var field in Fields)
                {
                    MessagePackSerializer.Serialize(field.FieldType, ref writer, field.GetValue(value), options);
                }
            }

            public T Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
            {
                options = WithUnityTypes(options);
                var count = reader.ReadArrayHeader();
                object boxed = default(T);
                for (var i = 0; i < count; i++)
                {
                    var value = MessagePackSerializer.Deserialize(Fields[i].FieldType, ref reader, options);
                    Fields[i].SetValue(boxed, value);
                }
                return (T)boxed;
            }

            private static MessagePackSerializerOptions WithUnityTypes(MessagePackSerializerOptions options)
            {
                return options.WithResolver(CompositeResolver.Create(UnityResolver.Instance, options.Resolver));
            }
        }
    }
}
