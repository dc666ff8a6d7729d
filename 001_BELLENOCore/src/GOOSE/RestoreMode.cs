namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// How a graph's tasks are restored: not at all (a fresh start), or from a loaded save.
    /// </summary>
    public enum RestoreMode
    {
        None,
        Load
    }
}
