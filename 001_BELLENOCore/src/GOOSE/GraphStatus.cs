namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Whether a graph's tasks are running (set by the task systems that start them).
    /// </summary>
    public enum GraphStatus
    {
        Idle = 0,
        Running,
    }
}
