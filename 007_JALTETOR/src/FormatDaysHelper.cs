using TMPro;

namespace JALTETOR
{
    /// <summary>
    /// Formats a number of days for the UI with the given suffix (for example "d") and, when given a
    /// text field, writes the result into it.
    /// </summary>
    public class FormatDaysHelper
    {
        private readonly string _suffix;

        private TMP_Text _text;

        public FormatDaysHelper(string suffix)
        {
            _suffix = suffix;
        }

        public string Format(int days) => days.ToString() + _suffix;

        public void FormatText(TMP_Text text, int days)
        {
            _text = text;
            SetAmount(days);
        }

        public void SetAmount(int days)
        {
            if (_text != null)
                _text.text = Format(days);
        }

        public void Clear()
        {
            if (_text != null)
                _text.text = string.Empty;
        }
    }
}
