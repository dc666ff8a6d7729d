namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// What a node search looks for: nothing, a character, or an intermediate object.
    /// </summary>
    public enum NodeType
    {
        None = 0,
        Character,
        Intermediate,
    }
}
