namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// An element of the variable tree that refers to a graph variable.
    /// </summary>
    public interface IGraphVarRef : IGraphEntity
    {
        IGraphVar Var { get; set; }
    }
}
