namespace JALTETOR
{
    /// <summary>
    /// Helpers for reading console command arguments.
    /// </summary>
    public static class ConsoleUtility
    {
        /// <summary>
        /// Reads true/false, on/off or 1/0 (any case).
        /// </summary>
        public static bool TryParseBool(string text, out bool value)
        {
            switch (text?.Trim().ToLowerInvariant())
            {
                case "true":
                case "on":
                case "1":
                    value = true;
                    return true;
                case "false":
                case "off":
                case "0":
                    value = false;
                    return true;
                default:
                    value = false;
                    return false;
            }
        }
    }
}
