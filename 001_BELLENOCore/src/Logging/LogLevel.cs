namespace BELLENO.Core.Logging
{
    public enum LogLevel
    {
        Verbose = 0,
        Debug,
        Information,
        Warning,
        Error,
        AlwaysLog,
        /// <summary>
        /// Count is 6, the number of levels above it, so it can size arrays indexed by level.
        /// </summary>
        Count,
    }
}
