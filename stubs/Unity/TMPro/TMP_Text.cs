// Stand-in for TMPro.TMP_Text, not the real one: only the members this project calls.
using System.Globalization;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

namespace TMPro
{
    /// <summary>Holds the text and text settings set on it; nothing is laid out or drawn.</summary>
    public abstract class TMP_Text : MaskableGraphic
    {
        private string _text = "";

        public virtual string text
        {
            get => _text;
            set => _text = value ?? "";
        }

        public float fontSize { get; set; } = 36f;

        public bool enableWordWrapping { get; set; } = true;

        public Color32 faceColor { get; set; } = new Color32(255, 255, 255, 255);

        public void SetText(string sourceText) => text = sourceText;

        /// <summary>Writes arg0 in place of each "{0}" ("{0:N}" gives N decimals).</summary>
        public void SetText(string sourceText, float arg0)
        {
            text = Regex.Replace(sourceText ?? "", @"\{0(?::(\d))?\}", m => m.Groups[1].Success
                ? arg0.ToString("F" + m.Groups[1].Value, CultureInfo.InvariantCulture)
                : arg0.ToString(CultureInfo.InvariantCulture));
        }

        public void SetFaceColor(Color32 color) => faceColor = color;

        /// <summary>Nothing is laid out, so there is no mesh to update.</summary>
        public void ForceMeshUpdate(bool ignoreActiveState = false, bool forceTextReparsing = false) { }
    }
}
