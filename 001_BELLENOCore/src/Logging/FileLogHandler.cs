namespace BELLENO.Core.Logging
{
    /// <summary>
    /// Writes the app's log to a file; the app holds one.
    /// </summary>
    public class FileLogHandler
    {
    }
}
