using MessagePack;

namespace CalviZa.Formatters
{
    public sealed class BooleanFormatter : ValueTypedFormatter<bool>
    {
        /// <summary>
        /// One shared instance serves every use; this class adds no state.
        /// </summary>
        public static readonly BooleanFormatter Instance = new BooleanFormatter();
        protected override MessagePackType ExpectedType => MessagePackType.Boolean;
    }
}
