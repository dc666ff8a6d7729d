namespace GalmeVo
{
    /// <summary>
    /// Adds a save.
    /// </summary>
    [global::UnityEngine.Scripting.Preserve]
    public partial class PostAddSaveRequest : global::System.Collections.IEnumerator
    {
    }
}
