using MessagePack;

namespace CalviZa.Formatters
{
    public sealed class CharFormatter : ValueTypedFormatter<char>
    {
        public static readonly CharFormatter Instance = new CharFormatter();
        /// <summary>
        /// A char is expected as a MessagePack integer, not a string.
        /// </summary>
        protected override MessagePackType ExpectedType => MessagePackType.Integer;
    }
}
