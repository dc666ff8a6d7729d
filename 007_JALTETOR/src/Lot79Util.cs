namespace JALTETOR
{
    /// <summary>
    /// Where the player is in the game's flow.
    /// </summary>
    public static class Lot79Util
    {
        /// <summary> Whether a level is being played and its tutorial is over. </summary>
        public static bool InLevelAndPastTutorial => Levels.CurrentTimeline != null && TutorialUtilities.Completed;
    }
}
