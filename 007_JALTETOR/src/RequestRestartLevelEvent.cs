namespace JALTETOR
{
    /// <summary>
    /// Asks the level manager to restart the level.
    /// </summary>
    public class RequestRestartLevelEvent : BELLENO.Core.IGameEvent
    {
    }
}
