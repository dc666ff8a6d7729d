namespace JALTETOR
{
    /// <summary> The execution state of a graph's current task. </summary>
    public enum TaskExecutionState
    {
        Invalid,
        Created,
        Running,
    }
}
