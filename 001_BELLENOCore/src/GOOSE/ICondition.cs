namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// A condition attached to a task definition; its UID goes into the state's version hash.
    /// </summary>
    public interface ICondition
    {
        int UID { get; }
    }
}
