namespace GalmeVo
{
    /// <summary>
    /// Retrieves the user's save snapshots.
    /// </summary>
    [global::UnityEngine.Scripting.Preserve]
    public partial class GetSavesRequest : global::System.Collections.IEnumerator
    {
    }
}
