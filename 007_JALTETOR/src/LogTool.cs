using BELLENO.Core.Logging;

namespace JALTETOR
{
    /// <summary>
    /// Writes the game's log lines through the core log.
    /// </summary>
    public static class LogTool
    {
        public static void LogError(string message, LogChannel channel)
        {
            Log.Error(channel, $"{message}");
        }

        /// <summary>
        /// Logs the message as an error when the condition does not hold.
        /// </summary>
        public static void Assert(bool condition, LogChannel channel, string message)
        {
            if (!condition)
                LogError(message, channel);
        }
    }
}
