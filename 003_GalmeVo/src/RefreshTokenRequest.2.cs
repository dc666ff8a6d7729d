namespace GalmeVo
{
    /// <summary>
    /// Request a new token / session token.
    /// </summary>
    public partial class RefreshTokenRequest : global::System.Collections.IEnumerator
    {
    }
}
