namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// What a graph node does with the rooms its search finds: find one, ignore one, or wander.
    /// </summary>
    public enum NodeOperation
    {
        None = 0,
        Find,
        Ignore,
        Wander,
    }
}
