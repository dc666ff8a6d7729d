using MessagePack;

namespace CalviZa.Formatters
{
    public sealed class Int32Formatter : ValueTypedFormatter<int>
    {
        public static readonly Int32Formatter Instance = new Int32Formatter();
        /// <summary>
        /// The Integer type covers every width; it does not mark 32 bits.
        /// </summary>
        protected override MessagePackType ExpectedType => MessagePackType.Integer;
    }
}
