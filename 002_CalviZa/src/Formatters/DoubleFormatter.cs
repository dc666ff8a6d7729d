using MessagePack;

namespace CalviZa.Formatters
{
    public sealed class DoubleFormatter : ValueTypedFormatter<double>
    {
        public static readonly DoubleFormatter Instance = new DoubleFormatter();
        /// <summary>
        /// Expected as MessagePack Float, the family that holds both 32- and 64-bit floats.
        /// </summary>
        protected override MessagePackType ExpectedType => MessagePackType.Float;
    }
}
