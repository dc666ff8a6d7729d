namespace GalmeVo
{
    /// <summary>
    /// Gets game user's data.
    /// </summary>
    public partial class GetUserDataRequest : global::System.Collections.IEnumerator
    {
    }
}
