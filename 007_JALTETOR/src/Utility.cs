namespace JALTETOR
{
    /// <summary>
    /// Shared helpers for the game code.
    /// </summary>
    public static class Utility
    {
        /// <summary> The game's shared random number source. </summary>
        public static readonly System.Random Random = new System.Random();
    }
}
