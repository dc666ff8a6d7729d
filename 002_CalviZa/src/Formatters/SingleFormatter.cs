using MessagePack;

namespace CalviZa.Formatters
{
    public sealed class SingleFormatter : ValueTypedFormatter<float>
    {
        public static readonly SingleFormatter Instance = new SingleFormatter();
        /// <summary>
        /// float is stored as a MessagePack float, the type checked before reading.
        /// </summary>
        protected override MessagePackType ExpectedType => MessagePackType.Float;
    }
}
