using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Development helpers.
    /// </summary>
    public static class DevTools
    {
        /// <summary> Writes the message to the console, which the log also records. </summary>
        public static void WriteToConsoleAndLog(string message) => Debug.Log(message);
    }
}
