namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// The context a graph's values are read in: the graph's variable document.
    /// </summary>
    public class GraphContext
    {
        private readonly GraphDefinition _graph;

        public GraphContext(GraphDefinition graph)
        {
            _graph = graph;
        }

        /// <summary>
        /// The variable tree that the graph's values are evaluated against.
        /// </summary>
        public GraphVariableTree Document => _graph.VariableTree;

        /// <summary>
        /// The graph's name, quoted, for log lines.
        /// </summary>
        public string LogQString() => "'" + _graph.Name + "'";

        /// <summary>
        /// The selector events the context raises.
        /// </summary>
        public NodeSelectorWithEvents Events { get; set; }

        public bool Has(NodeSelectorWithEvents events) => (Events & events) == events && events != NodeSelectorWithEvents.None;
    }
}
