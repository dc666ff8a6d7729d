using System;
using System.Globalization;
using TMPro;

namespace JALTETOR
{
    /// <summary>
    /// Formats money amounts for the UI ("$" and grouped thousands) and, when given a text field,
    /// writes the result into it.
    /// </summary>
    public class FormatCurrencyHelper : IDisposable
    {
        private const string cCurrencySymbol = "$";

        private TMP_Text _text;

        private readonly bool _showPlusSign;

        public FormatCurrencyHelper()
        {
        }

        public FormatCurrencyHelper(TMP_Text text, bool showPlusSign)
        {
            _text = text;
            _showPlusSign = showPlusSign;
        }

        public string Format(long amount)
        {
            // The magnitude is formatted alone so the sign can go before the symbol: -1234567
            // gives "-$1,234,567". long.MinValue throws OverflowException here.
            string digits = Math.Abs(amount).ToString("N0", CultureInfo.InvariantCulture);
            if (amount < 0)
                return "-" + cCurrencySymbol + digits;
            // Zero never gets a plus sign: 0 gives "$0", and 500 with the sign on gives "+$500".
            return (_showPlusSign && amount > 0 ? "+" : string.Empty) + cCurrencySymbol + digits;
        }

        public string ToString(int amount) => Format(amount);

        public string SetAmount(long amount)
        {
            string formatted = Format(amount);
            // Without a text field only the string is returned.
            if (_text != null)
                _text.text = formatted;
            return formatted;
        }

        public void Set(long amount) => SetAmount(amount);

        public void FormatText(int amount) => SetAmount(amount);

        public void Clear()
        {
            if (_text != null)
                _text.text = string.Empty;
        }

        public void Dispose()
        {
            _text = null;
        }
    }
}
