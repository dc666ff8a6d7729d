using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Logs events with the stack that led to them, to trace changes of user and app state.
    /// </summary>
    public static class DebugForensicsLog
    {
        public static void LogDOMM(string message, string stackTrace)
        {
            Debug.Log(message + "\n" + stackTrace);
        }
    }
}
