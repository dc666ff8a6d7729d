namespace BELLENO.Core.Logging
{
    public enum LogLevel
    {
        /// <summary>
        /// No level at all; below every level, so it takes no slot of the arrays sized by Count.
        /// </summary>
        None = -1,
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
