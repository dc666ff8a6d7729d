using MessagePack;

namespace CalviZa.Formatters
{
    public sealed class UInt32Formatter : ValueTypedFormatter<uint>
    {
        public static readonly UInt32Formatter Instance = new UInt32Formatter();
        /// <summary>
        /// uint is stored as a MessagePack integer, the type checked before reading.
        /// </summary>
        protected override MessagePackType ExpectedType => MessagePackType.Integer;
    }
}
