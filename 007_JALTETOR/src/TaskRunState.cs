namespace JALTETOR
{
    /// <summary>
    /// Run state a task system puts a task control in.
    /// </summary>
    public enum TaskRunState
    {
        Completed
    }
}
