using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Start logic and debug logging shared by the task systems.
    /// </summary>
    public static class GraphExecution
    {
        /// <summary>
        /// Whether task starts and ends are logged; off unless switched on.
        /// </summary>
        public class DebugManager
        {
            public bool IsDebugEnabled;
        }

        private static readonly DebugManager _debugManager = new DebugManager();

        public static DebugManager GetDebugManagerSystem() => _debugManager;

        /// <summary>
        /// Opens the task's control: it starts this frame.
        /// </summary>
        public static void Start<T>(Entity graphEntity, in T task, ref EDBControlTask control) where T : struct
        {
            control.Start(true);
        }

        public static void LogStartEnd(DebugManager debugManager, LogType type, Entity graphEntity, string taskName, string graphName)
        {
            UnityEngine.Debug.Log($"{type} {taskName} on graph {graphName} ({graphEntity})");
        }
    }
}
