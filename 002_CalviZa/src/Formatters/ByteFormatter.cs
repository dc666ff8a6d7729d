using MessagePack;

namespace CalviZa.Formatters
{
    public sealed class ByteFormatter : ValueTypedFormatter<byte>
    {
        public static readonly ByteFormatter Instance = new ByteFormatter();
        /// <summary>
        /// A byte is expected as a MessagePack integer, which has no separate byte type.
        /// </summary>
        protected override MessagePackType ExpectedType => MessagePackType.Integer;
    }
}
