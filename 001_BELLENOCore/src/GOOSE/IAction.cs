namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// An action attached to a task definition; its UID goes into the state's version hash.
    /// </summary>
    public interface IAction
    {
        int UID { get; }
    }
}
