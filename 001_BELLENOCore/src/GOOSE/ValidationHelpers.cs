using UnityEngine;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Logging helpers of the graph validation.
    /// </summary>
    public static class ValidationHelpers
    {
        public static void LogInfoExtra(bool withRuntimeLog, string message)
        {
            if (withRuntimeLog)
            {
                Debug.Log(message);
            }
        }
    }
}
