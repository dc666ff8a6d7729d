namespace JALTETOR
{
    /// <summary>
    /// Holds a character until it is teleported.
    /// </summary>
    public class ActionWaitForTeleport
    {
    }
}
