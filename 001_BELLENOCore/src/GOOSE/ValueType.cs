namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Whether a graph variable holds a fixed value or reads one from the graph.
    /// </summary>
    public enum ValueType
    {
        Static,
        Dynamic
    }
}
