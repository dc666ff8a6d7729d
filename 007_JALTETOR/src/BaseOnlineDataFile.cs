namespace JALTETOR
{
    /// <summary>
    /// A player's data file kept by the online service.
    /// </summary>
    public abstract class BaseOnlineDataFile
    {

        public void ForceUpload() { }
        public string GetLastDownloadResult() => default;
        public BELLENO.Core.OnlinePlayerID GetPlayerID() => default;
        public bool isDownloading;
        public bool IsUpdating;
    }
}
