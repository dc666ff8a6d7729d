namespace JALTETOR
{
    /// <summary>
    /// How the academic score is shown on the leaderboards.
    /// </summary>
    public static class AcademicScoreRule
    {
        /// <summary>
        /// The stored academic score is multiplied by this before it is shown.
        /// </summary>
        public const int ERO_VALUE_DISPLAY_MULTIPLIER = 1;
    }
}
