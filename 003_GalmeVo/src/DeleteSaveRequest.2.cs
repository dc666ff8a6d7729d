namespace GalmeVo
{
    /// <summary>
    /// Deletes a save.
    /// </summary>
    [global::UnityEngine.Scripting.Preserve]
    public partial class DeleteSaveRequest : global::System.Collections.IEnumerator
    {
    }
}
