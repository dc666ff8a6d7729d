namespace BELLENO.Core
{
    /// <summary>
    /// Marks a system that stops while a menu pauses the game.
    /// </summary>
    public interface ISystemPauseWithMenus
    {
    }
}
