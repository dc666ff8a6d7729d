using BELLENO.Core.Logging;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Validation messages of task definitions that are not tied to one definition's own state.
    /// </summary>
    public static class ValidationUtils
    {
        /// <summary>
        /// Logs a validation error against the graph, naming the state it was found in.
        /// </summary>
        public static void LogError(GraphDefinition context, StateDefinition state, string message, bool withRuntimeLog)
        {
            Log.Error(context, $"{context?.Name} [{state?.Name}]: {message}");
        }
    }
}
