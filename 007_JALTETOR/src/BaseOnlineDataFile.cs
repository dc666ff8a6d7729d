namespace JALTETOR
{
    /// <summary>
    /// A player's data file kept by the online service.
    /// </summary>
    public abstract class BaseOnlineDataFile
    {
        /// <summary>
        /// Version byte written ahead of the header.
        /// </summary>
        protected const byte FORMAT_VERSION = 1;

        /// <summary>
        /// Bytes of the format tag skipped before the header is read.
        /// </summary>
        protected const int SKIP_TAG_SIZE = 1;

        protected string _filename;

        public bool isDownloading;
        public bool IsUpdating;

        /// <summary>
        /// Result of the last request to the online service.
        /// </summary>
        public OnlineResult LastResult { get; protected set; }

        public abstract void Init(string filename, BELLENO.Core.OnlinePlayerID playerID);
        public abstract string GetFilename();
        public abstract DownloadResult GetLastDownloadResult();
        public abstract BELLENO.Core.OnlinePlayerID GetPlayerID();
        public abstract void Serialize<T, H, B>(T obj, H header, B body);
        public abstract OnlineResult Deserialize<H>(out H header, out int offset) where H : class;
        public abstract B Deserialize<B>(out OnlineResult result, int offset = 0) where B : class;
        public abstract void ForceUpload();
        public abstract void Download(bool forceTry = false);
    }
}
