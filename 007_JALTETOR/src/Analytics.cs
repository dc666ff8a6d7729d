namespace JALTETOR
{
    /// <summary>
    /// The game's hooks into the analytics manager.
    /// </summary>
    public static class Analytics
    {
        /// <summary>
        /// Counts the logins that changed the user, for the analytics session.
        /// </summary>
        public static int RelevantLoginChanges { get; private set; }

        public static void OnRelevantLoginChange()
        {
            RelevantLoginChanges++;
        }
    }
}
