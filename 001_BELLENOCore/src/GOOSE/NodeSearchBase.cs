namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Where a node search starts: on the graph itself, or on the blackboard the graph reads.
    /// </summary>
    public enum NodeSearchBase
    {
        Graph,
        Blackboard
    }
}
