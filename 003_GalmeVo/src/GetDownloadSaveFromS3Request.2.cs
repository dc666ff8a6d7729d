namespace GalmeVo
{
    /// <summary>
    /// Downloads a save from AWS S3.
    /// </summary>
    [global::UnityEngine.Scripting.Preserve]
    public partial class GetDownloadSaveFromS3Request : global::System.Collections.IEnumerator
    {
    }
}
