using I2.Loc;

namespace JALTETOR
{
    /// <summary>
    /// Sets the languages the user chose for text and for speech.
    /// </summary>
    public static class LanguageUtility
    {
        /// <summary>
        /// The language spoken lines play in.
        /// </summary>
        public static string AudioLanguage { get; private set; }

        public static void SetDisplayLanguage(string language)
        {
            if (!string.IsNullOrEmpty(language))
                LocalizationManager.CurrentLanguage = language;
        }

        public static void SetAudioLanguage(string language)
        {
            AudioLanguage = language;
        }
    }
}
