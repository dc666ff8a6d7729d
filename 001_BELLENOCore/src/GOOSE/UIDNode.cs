namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Validation of the node searches task definitions use to find the nodes they act on.
    /// </summary>
    public static class UIDNode
    {
        /// <summary>
        /// Validates the search within the given graph state (label names it for the reader of the
        /// call).
        /// </summary>
        public static void Validate(NodeSearch search, string label, GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
            search.ValidateData(null, context, state, withRuntimeLog);
        }
    }
}
