namespace JALTETOR
{
    /// <summary>
    /// The unlockables that community projects give.
    /// </summary>
    public class CommunityUnlockablesManager
    {
    }
}
