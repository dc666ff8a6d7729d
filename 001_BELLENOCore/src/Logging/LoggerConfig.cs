using UnityEngine;

namespace BELLENO.Core.Logging
{
    /// <summary>
    /// Settings of the logger: the lowest level that is written.
    /// </summary>
    public class LoggerConfig : ScriptableObject
    {
        public LogLevel MinimumLevel = LogLevel.Verbose;
    }
}
