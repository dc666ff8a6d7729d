using System.Globalization;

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
    }
}
