namespace BELLENO.Core
{
    /// <summary>
    /// Marks an ECS system that stops updating while the game is paused.
    /// </summary>
    public interface ISystemPauseWithGame
    {
    }
}
