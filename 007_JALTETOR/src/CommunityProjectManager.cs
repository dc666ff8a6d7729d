namespace JALTETOR
{
    /// <summary>
    /// The community projects the player takes part in.
    /// </summary>
    public class CommunityProjectManager
    {
    }
}
