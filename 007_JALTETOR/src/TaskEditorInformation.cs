namespace JALTETOR
{
    /// <summary>
    /// Settings of the task debug view: whether running tasks report their state to
    /// TaskRuntimeInformation while they are validated; off until the view turns it on.
    /// </summary>
    public static class TaskEditorInformation
    {
        public static bool ShowRuntimeInformation;
    }
}
