namespace JALTETOR
{
    /// <summary>
    /// Base of the game modifiers (a mod's change to a game value), each with a line of debug text.
    /// </summary>
    public abstract class GameModifier
    {
        public abstract string DebugText();
    }
}
