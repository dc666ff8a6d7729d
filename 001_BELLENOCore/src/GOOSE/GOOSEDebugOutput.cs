using BELLENO.Core.Logging;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Log lines that trace the tasks of the graphs as they run.
    /// </summary>
    public static class GOOSEDebugOutput
    {
        /// <summary>
        /// Logs that a task of type T starts, with its index among the graph's task controls.
        /// </summary>
        public static void LogTaskStart<T>(in EDBControlTask control) where T : struct, ITaskComponent
        {
            Log.Info(LogChannels.GOOSE, $"{typeof(T).Name} started (task {control.Index})");
        }
    }
}
