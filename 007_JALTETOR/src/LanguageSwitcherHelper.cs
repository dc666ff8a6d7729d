using I2.Loc;

namespace JALTETOR
{
    /// <summary>
    /// What the language chosen for the game means for the look of language-bound art.
    /// </summary>
    public static class LanguageSwitcherHelper
    {
        /// <summary>
        /// Whether the game shows another language than the one its texts are written in (the
        /// first language of the first source that has languages).
        /// </summary>
        public static bool GetIsForeignLanguage()
        {
            foreach (LanguageSourceData source in LocalizationManager.Sources)
            {
                if (source.mLanguages.Count > 0)
                    return LocalizationManager.CurrentLanguage != source.mLanguages[0].Name;
            }
            return false;
        }
    }
}
