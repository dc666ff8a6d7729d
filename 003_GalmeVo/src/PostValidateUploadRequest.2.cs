namespace GalmeVo
{
    /// <summary>
    /// Validates an uploaded save snapshot.
    /// </summary>
    [global::UnityEngine.Scripting.Preserve]
    public partial class PostValidateUploadRequest : global::System.Collections.IEnumerator
    {
    }
}
