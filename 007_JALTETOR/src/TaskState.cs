namespace JALTETOR
{
    /// <summary> The run state of a graph task. </summary>
    public enum TaskState
    {
        Ready,
        Running,
        Completed,
        End,
    }
}
