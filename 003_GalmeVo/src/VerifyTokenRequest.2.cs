namespace GalmeVo
{
    /// <summary>
    /// Verify if a token is currently valid.
    /// </summary>
    public partial class VerifyTokenRequest : global::System.Collections.IEnumerator
    {
    }
}
