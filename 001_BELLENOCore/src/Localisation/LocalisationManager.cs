namespace BELLENO.Core.Localisation
{
    /// <summary>
    /// Turns localisation terms into the current language's text through the localisation tables;
    /// a term without a translation gives the term itself.
    /// </summary>
    public class LocalisationManager
    {
        public static readonly LocalisationManager instance = new LocalisationManager();

        /// <summary>
        /// The terms of the group, once localisation tables are loaded; null before.
        /// </summary>
        public static LocalisationManager GetLoadedGroup(string group)
        {
            return I2.Loc.LocalizationManager.Sources.Count > 0 ? instance : null;
        }

        public string GetLocalisedString(string term)
        {
            if (string.IsNullOrEmpty(term))
                return string.Empty;
            string translation = I2.Loc.LocalizationManager.GetTranslation(term);
            return string.IsNullOrEmpty(translation) ? term : translation;
        }

        public static string GetTranslatedString(LocalisedString localisedString)
        {
            return localisedString != null ? localisedString.GetLocalisedString() : string.Empty;
        }

        /// <summary>
        /// The term's text with its {0}, {1}... filled from the arguments.
        /// </summary>
        public static string GetTranslatedString(string term, params object[] args)
        {
            string translation = instance.GetLocalisedString(term);
            return args != null && args.Length > 0 ? string.Format(translation, args) : translation;
        }
    }
}
