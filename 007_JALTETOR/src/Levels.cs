namespace JALTETOR
{
    /// <summary>
    /// The level being played and its timeline, for code that has no level at hand (analytics).
    /// </summary>
    public static class Levels
    {
        /// <summary>
        /// The level the level manager has loaded; null while none is.
        /// </summary>
        public static Level CurrentLevel => LevelManager.Instance?.Level;

        /// <summary>
        /// The timeline of the level being played; null while there is none.
        /// </summary>
        public static Timeline CurrentTimeline => Timeline.Instance;
    }
}
