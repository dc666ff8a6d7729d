namespace BELLENO.Core
{
    /// <summary>
    /// Marks a system that also stops while the game's level editor pauses the game.
    /// </summary>
    public interface ISystemPauseWithGameEditor
    {
    }
}
