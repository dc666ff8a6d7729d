using BELLENO.Core.GOOSE;
using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// Start and finish of the one-shot task systems that run their tasks in a single step.
    /// </summary>
    public static class ExecutorUtil
    {
        /// <summary>
        /// True when the graph has tasks for this system and its first control is still idle, so
        /// the step runs once.
        /// </summary>
        public static bool BeginExecute(ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, int taskCount)
        {
            return taskCount > 0 && taskControls.Length > 0 && taskControls[0].IsIdle;
        }

        /// <summary>
        /// Closes the first count controls: their tasks are done.
        /// </summary>
        public static void FinishExecute(ref DynamicBuffer<EDBControlTask> taskControls, int count)
        {
            for (int i = 0; i < count && i < taskControls.Length; i++)
            {
                var control = taskControls[i];
                control.Status = TaskStatus.Success;
                taskControls[i] = control;
            }
        }
    }
}
