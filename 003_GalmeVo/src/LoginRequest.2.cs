namespace GalmeVo
{
    /// <summary>
    /// Login a player.
    /// </summary>
    public partial class LoginRequest : global::System.Collections.IEnumerator
    {
    }
}
