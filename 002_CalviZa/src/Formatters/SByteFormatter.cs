using MessagePack;

namespace CalviZa.Formatters
{
    public sealed class SByteFormatter : ValueTypedFormatter<sbyte>
    {
        public static readonly SByteFormatter Instance = new SByteFormatter();
        /// <summary>
        /// sbyte is stored as a MessagePack integer, the type checked before reading.
        /// </summary>
        protected override MessagePackType ExpectedType => MessagePackType.Integer;
    }
}
