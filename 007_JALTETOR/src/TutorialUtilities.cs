namespace JALTETOR
{
    /// <summary>
    /// The state of the tutorial.
    /// </summary>
    public static class TutorialUtilities
    {
        /// <summary> Whether the player has finished the tutorial. </summary>
        public static bool Completed;
    }
}
