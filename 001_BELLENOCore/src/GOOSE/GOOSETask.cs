namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Results of a running task.
    /// </summary>
    public static class GOOSETask
    {
        /// <summary>
        /// Ends the task with success or failure; a failed task fires no transition.
        /// </summary>
        public static void SetResult(ref EDBControlTask control, ref TransitionBlittable transition, bool success)
        {
            control.Status = success ? TaskStatus.Success : TaskStatus.Fail;
            if (!success)
                transition = default;
        }
    }
}
