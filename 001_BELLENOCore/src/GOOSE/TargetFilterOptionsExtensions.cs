namespace BELLENO.Core.GOOSE
{
    public static class TargetFilterOptionsExtensions
    {
        /// <summary>
        /// Whether a node passes the filter. The Interact_* options exclude by interaction state,
        /// which nodes of the core do not carry, so any node passes and only null fails.
        /// </summary>
        public static bool Matches(this TargetFilterOptions options, Node node) => node != null;
    }
}
