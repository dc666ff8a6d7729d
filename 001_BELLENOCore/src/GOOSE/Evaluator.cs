using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Decides which of a graph's tasks execute this tick.
    /// </summary>
    public static class Evaluator
    {
        /// <summary>
        /// A task is ready while its control is pending or running: the control (a copy, to be
        /// written back by the caller) then takes the given result and the ticks passed.
        /// </summary>
        public static bool ReadyForExecution<T>(ref T task, ref DynamicBuffer<EDBControlTask> controls, int deltaTicks, StateResult result, out EDBControlTask control)
            where T : struct, ITaskComponent
        {
            control = controls[task.IdxInGraph];
            if (!control.IsIdle && !control.IsInside)
                return false;
            control.Result = result;
            control.TickCount += deltaTicks;
            return true;
        }
    }
}
