namespace BELLENO.Core.GOOSE
{
    public static class TargetFilterOptionsExtensions
    {
        /// <summary>
        /// Whether a node passes the filter. The Interact_* options exclude by interaction state,
        /// which nodes of the core do not carry, so any node passes and only null fails.
        /// </summary>
        public static bool Matches(this TargetFilterOptions options, Node node) => node != null;

        extension(TargetFilterOptions options)
        {
            /// <summary>
            /// No option is set.
            /// </summary>
            public bool Empty => options == TargetFilterOptions.None;

            /// <summary>
            /// The options are flags only and name no node, so there is never a node name to match.
            /// </summary>
            public string NodeName => null;
        }
    }
}
