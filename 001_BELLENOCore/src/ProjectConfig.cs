namespace BELLENO.Core
{
    /// <summary>
    /// Switches of the project as a whole.
    /// </summary>
    public static class ProjectConfig
    {
        /// <summary>
        /// Whether audio events play in the audio language (with fallbacks) instead of always in English.
        /// </summary>
        public static bool AudioLocalisationEnabled { get; set; }
    }
}
