namespace BELLENO.Core
{
    /// <summary>
    /// Marks an ECS system that stops updating while the game is paused from the debug tools.
    /// </summary>
    public interface ISystemDebugPauseWithGame
    {
    }
}
