using MessagePack;

namespace CalviZa.Formatters
{
    public sealed class Int64Formatter : ValueTypedFormatter<long>
    {
        public static readonly Int64Formatter Instance = new Int64Formatter();
        /// <summary>
        /// Expected as Integer, the same family as the narrower integer widths.
        /// </summary>
        protected override MessagePackType ExpectedType => MessagePackType.Integer;
    }
}
