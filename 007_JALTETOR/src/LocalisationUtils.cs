using BELLENO.Core.Localisation;

namespace JALTETOR
{
    /// <summary>
    /// Looks up the text of a localised string and says where it came from, so callers can fall
    /// back to a derived term or tag text that is missing.
    /// </summary>
    public static class LocalisationUtils
    {
        public enum StringSourceCategory
        {
            Null,
            EmptyContent,
            ErrorSource,
            ErrorTermNotFound,
            ErrorTermNotTranslated,
            Translated
        }

        /// <summary>
        /// originalContent is the string's key as given, term the key looked up, owner the string's
        /// owner, displayString what to show while the text is missing (the term) and translation
        /// the text in the current language (only when Translated is returned).
        /// </summary>
        public static StringSourceCategory TryGetText(LocalisedString source, out string originalContent, out string term, out string owner, out string displayString, out string translation)
        {
            originalContent = source?.Key;
            term = source?.Key;
            owner = source?.Owner;
            displayString = term;
            translation = null;
            if (source == null)
                return StringSourceCategory.Null;
            if (source.IsEmpty)
                return StringSourceCategory.EmptyContent;
            if (I2.Loc.LocalizationManager.Sources.Count == 0)
                return StringSourceCategory.ErrorSource;
            bool termFound = false;
            foreach (I2.Loc.LanguageSourceData languageSource in I2.Loc.LocalizationManager.Sources)
            {
                if (languageSource.GetTermData(term) != null)
                {
                    termFound = true;
                    break;
                }
            }
            if (!termFound)
                return StringSourceCategory.ErrorTermNotFound;
            translation = source.GetLocalisedString();
            if (!I2.Loc.LocalizationManager.TryGetTranslation(term, out string translated) || string.IsNullOrEmpty(translated))
            {
                translation = null;
                return StringSourceCategory.ErrorTermNotTranslated;
            }
            return StringSourceCategory.Translated;
        }

        /// <summary>
        /// The term of a category keyed by an asset's name: category/assetName.
        /// </summary>
        public static string GetFullTermKey(string assetName, string category)
        {
            return category + "/" + assetName;
        }

        /// <summary>
        /// Text whose term is missing, tagged with the asset, the term and the string's owner and
        /// key so the gap stands out.
        /// </summary>
        public static string WrapInMissingDataTag(string text, string assetName, string term, string owner, string key)
        {
            return $"[MISSING {assetName}:{term} ({owner}/{key})] {text}";
        }
    }
}
