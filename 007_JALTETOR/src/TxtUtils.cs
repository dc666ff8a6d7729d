using System.Text.RegularExpressions;
using TMPro;

namespace JALTETOR
{
    /// <summary>
    /// Helpers for the texts of labels.
    /// </summary>
    public static class TxtUtils
    {
        /// <summary> Replaces every argument marker ({0}, {1}...) in the label's text with the value. </summary>
        public static void ReplaceArgumentsMarkers(TMP_Text label, string value)
        {
            if (label != null && label.text != null)
                label.text = Regex.Replace(label.text, @"\{\d+\}", (value ?? string.Empty).Replace("$", "$$"));
        }
    }
}
