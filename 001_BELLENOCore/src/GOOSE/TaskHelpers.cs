using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    public static class TaskHelpers
    {
        /// <summary>
        /// The graph's current task among its tasks of one type, and that task's control. When the
        /// current task is not one of them, the control given reads as completed, so the caller
        /// passes over it.
        /// </summary>
        public static void GetTaskRefs<T>(in ECGraph graph, DynamicBuffer<EDBControlTask> controls, DynamicBuffer<T> tasks, out T task, out EDBControlTask control)
            where T : struct, ITaskComponent
        {
            for (int i = 0; i < tasks.Length; i++)
            {
                if (tasks[i].IdxInGraph == graph.CurrentTaskIndex && graph.CurrentTaskIndex >= 0 && graph.CurrentTaskIndex < controls.Length)
                {
                    task = tasks[i];
                    control = controls[graph.CurrentTaskIndex];
                    return;
                }
            }
            task = default;
            control = default;
            control.IsCompleted = true;
        }
    }
}
