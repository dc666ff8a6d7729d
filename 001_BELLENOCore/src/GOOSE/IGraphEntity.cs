namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// An element of a graph's variable tree: a group or a variable reference.
    /// </summary>
    public interface IGraphEntity
    {
    }
}
