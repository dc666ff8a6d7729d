namespace JALTETOR
{
    /// <summary>
    /// Sent after a room build has been set up.
    /// </summary>
    public class RoomBuildPostInit : BELLENO.Core.IGameEvent
    {
    }
}
