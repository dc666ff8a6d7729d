namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// The graph contexts the validation messages name.
    /// </summary>
    public static class CTXT
    {
        /// <summary>
        /// The context of the global graphs; null until one is set.
        /// </summary>
        public static GraphContext Global { get; set; }

        /// <summary>
        /// The context as a validation message names it.
        /// </summary>
        public static string ToRuntimeLogInsertion(GraphContext context) => context != null ? context.LogQString() : "''";
    }
}
