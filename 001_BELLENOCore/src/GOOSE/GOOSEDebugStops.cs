using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Hooks where a debugger stop on a graph's task can be placed; the running game sets none.
    /// </summary>
    public static class GOOSEDebugStops
    {
        /// <summary>
        /// Called as a task of the graph on graphEntity starts, before it is marked started.
        /// </summary>
        public static void OnTaskStart<T>(in T task, Entity graphEntity) where T : struct, ITaskComponent
        {
        }
    }
}
