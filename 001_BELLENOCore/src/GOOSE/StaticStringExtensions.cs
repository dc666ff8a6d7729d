namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Makes graph event names from plain values.
    /// </summary>
    public static class StaticStringExtensions
    {
        /// <summary>
        /// The number as an event name ("12").
        /// </summary>
        public static StaticString ToStaticString(this int value) => new StaticString(value.ToString());
    }
}
