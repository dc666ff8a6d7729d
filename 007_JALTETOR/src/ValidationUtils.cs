using BELLENO.Core.GOOSE;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Reports problems found while validating a graph's task data.
    /// </summary>
    public static class ValidationUtils
    {
        /// <summary> Logs a validation error of a state of a graph. </summary>
        public static void LogError(GraphDefinition context, StateDefinition state, string message, bool withRuntimeLog)
        {
            Debug.LogError($"{(context != null ? context.name : "<no graph>")} - {(state != null ? state.Name : "<no state>")}: {message}");
        }
    }
}
