using MessagePack;

namespace CalviZa.Formatters
{
    public sealed class StringFormatter : ValueTypedFormatter<string>
    {
        public static readonly StringFormatter Instance = new StringFormatter();
        /// <summary>
        /// string is stored as a MessagePack string; default(T), and so CreateInstance, gives null.
        /// </summary>
        protected override MessagePackType ExpectedType => MessagePackType.String;
    }
}
