namespace BELLENO.Core.GOOSE
{
    public static class GraphUtility
    {
        /// <summary>
        /// Seconds the game has been running, as the graphs measure time.
        /// </summary>
        public static double runningTime => UnityEngine.Time.timeAsDouble;

        /// <summary>
        /// The state the search points at: the last state of its path, else the state at its
        /// number; null when the graph has no such state.
        /// </summary>
        public static T Find<T>(GraphDefinition graph, in NodeSearch search) where T : StateDefinition
        {
            int index = search.Path != null && search.Path.Length > 0 ? search.Path[search.Path.Length - 1] : search.Number;
            if (graph?.States == null || index < 0 || index >= graph.States.Count)
                return null;
            return graph.States[index] as T;
        }
    }
}
