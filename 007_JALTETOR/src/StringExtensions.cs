using System.Globalization;
using System.Text;

namespace JALTETOR
{
    /// <summary>
    /// Formatting of amounts that the UI holds as text.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// The amount in the text as money ("+1234" gives "+$1,234"); text that is no whole number is
        /// returned as it is.
        /// </summary>
        public static string CurrencyToString(this string amount)
        {
            if (!long.TryParse(amount, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out long value))
                return amount;
            return new FormatCurrencyHelper(null, amount.StartsWith("+")).Format(value);
        }

        /// <summary>
        /// The text with accents taken off its letters ("é" gives "e"), as searches compare it.
        /// </summary>
        public static string RemoveAccents(this string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            string decomposed = text.Normalize(NormalizationForm.FormD);
            StringBuilder builder = new StringBuilder(decomposed.Length);
            foreach (char c in decomposed)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                    builder.Append(c);
            }
            return builder.ToString().Normalize(NormalizationForm.FormC);
        }

        /// <summary>
        /// Whether the text holds the value, ignoring case and accents; a null text holds nothing.
        /// </summary>
        public static bool ContainsInsensitive(this string text, string value)
        {
            if (text == null || value == null)
                return false;
            return CultureInfo.InvariantCulture.CompareInfo.IndexOf(text, value, CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace) >= 0;
        }

        /// <summary>
        /// The translation of the term (the term itself when it has none).
        /// </summary>
        public static string Translate(this string term)
        {
            return I2.Loc.LocalizationManager.GetTranslation(term) ?? term;
        }

        /// <summary>
        /// The translation of the term with its {0}, {1}... filled from args.
        /// </summary>
        public static string TranslateWithParams(this string term, params object[] args)
        {
            return I2.Loc.Localize.TranslateWithParams(term, args);
        }

        /// <summary>
        /// The whole number the text holds; fallback when it holds none.
        /// </summary>
        public static int ToNumber(this string text, int fallback)
        {
            return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int value) ? value : fallback;
        }
    }
}
