namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// How a task's execution ended.
    /// </summary>
    public enum StateResult
    {
        None = 0,
        FinishedWithSuccess,
        Executing,
    }
}
