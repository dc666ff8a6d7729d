namespace JALTETOR
{
    /// <summary>
    /// The audio settings that follow the active interface language.
    /// </summary>
    public static class ActiveAudioSettings
    {
        /// <summary>
        /// Set by ActiveLanguageSettings whenever the interface language changes.
        /// </summary>
        public static bool IsB3Language;
    }
}
