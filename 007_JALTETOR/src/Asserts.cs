using BELLENO.Core.GOOSE;

namespace JALTETOR
{
    /// <summary>
    /// Checks made while a graph is built; a failed one is logged against the graph.
    /// </summary>
    public static class Asserts
    {
        public static void Assert(bool condition, string message, GraphDefinition graph)
        {
            if (condition)
                return;
            if (graph != null)
                graph.LogError(message);
            else
                UnityEngine.Debug.LogError(message);
        }
    }
}
