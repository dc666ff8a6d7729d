namespace JALTETOR
{
    /// <summary>
    /// Keeps the game modifiers that mods add to a metagame.
    /// </summary>
    public class GameModifierManager
    {
    }
}
