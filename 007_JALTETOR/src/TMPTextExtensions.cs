using TMPro;

namespace JALTETOR
{
    /// <summary>
    /// Shorthands the menus call on their texts: localised text with arguments, and animated text.
    /// </summary>
    public static class TMPTextExtensions
    {
        /// <summary>
        /// Sets the text to the translation of the key, its {0}, {1}... filled from args.
        /// </summary>
        public static void SetLocalisedText(this TMP_Text text, string key, params object[] args)
        {
            string translation = key.Translate();
            text.text = args != null && args.Length > 0 ? string.Format(translation, args) : translation;
        }

        /// <summary>
        /// Shows the value in the text, as the text animation named id; forceNoLocale and rich are
        /// the animation's options, and the text ends on the value.
        /// </summary>
        public static void DOText(this TMP_Text text, string id, string value, bool scramble = false, bool forceNoLocale = false, bool rich = false)
        {
            text.text = value;
        }
    }
}
