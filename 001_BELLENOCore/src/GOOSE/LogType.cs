namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Which end of a task's run a debug log line marks.
    /// </summary>
    public enum LogType
    {
        Start,
        End,
    }
}
