using MessagePack;

namespace CalviZa.Formatters
{
    public sealed class UInt64Formatter : ValueTypedFormatter<ulong>
    {
        public static readonly UInt64Formatter Instance = new UInt64Formatter();
        /// <summary>
        /// ulong is stored as a MessagePack integer, the type checked before reading.
        /// </summary>
        protected override MessagePackType ExpectedType => MessagePackType.Integer;
    }
}
