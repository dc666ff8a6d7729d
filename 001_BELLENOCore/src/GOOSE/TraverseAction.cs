namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// What a traversal of the variable tree does with a group: walk into it or pass it by.
    /// </summary>
    public enum TraverseAction
    {
        GoInside,
        Skip,
    }
}
