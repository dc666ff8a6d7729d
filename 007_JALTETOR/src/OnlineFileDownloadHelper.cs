namespace JALTETOR
{
    /// <summary>
    /// Downloads online data files.
    /// </summary>
    public class OnlineFileDownloadHelper
    {
    }
}
