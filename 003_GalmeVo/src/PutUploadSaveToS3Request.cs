namespace GalmeVo
{
    /// <summary>
    /// Uploads the save snapshot data to AWS S3.
    /// </summary>
    [global::UnityEngine.Scripting.Preserve]
    public partial class PutUploadSaveToS3Request : global::System.Collections.IEnumerator
    {
    }
}
