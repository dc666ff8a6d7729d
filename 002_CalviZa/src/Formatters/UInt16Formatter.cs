using MessagePack;

namespace CalviZa.Formatters
{
    public sealed class UInt16Formatter : ValueTypedFormatter<ushort>
    {
        public static readonly UInt16Formatter Instance = new UInt16Formatter();
        /// <summary>
        /// ushort is stored as a MessagePack integer, the type checked before reading.
        /// </summary>
        protected override MessagePackType ExpectedType => MessagePackType.Integer;
    }
}
