using MessagePack;

namespace CalviZa.Formatters
{
    public sealed class Int16Formatter : ValueTypedFormatter<short>
    {
        public static readonly Int16Formatter Instance = new Int16Formatter();
        /// <summary>
        /// All integer widths share MessagePack's Integer type.
        /// </summary>
        protected override MessagePackType ExpectedType => MessagePackType.Integer;
    }
}
