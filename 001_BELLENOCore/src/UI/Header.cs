using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace BELLENO.Core.UI
{
    /// <summary>
    /// A header bar: its text, in a colour scheme, and whether it toggles like a tab.
    /// </summary>
    public class Header : MonoBehaviour
    {
        public enum EColours
        {
            Navy,
        }

        [SerializeField] private TMP_Text _text;
        [SerializeField] private Image _background;
        [SerializeField] private Color _navyColour = new Color(0.07f, 0.13f, 0.33f, 1f);

        public EColours Colours { get; private set; }

        public bool IsToggle { get; private set; }

        public void Set(HeaderData data)
        {
            if (_text != null)
            {
                // A missing header string clears the text rather than leaving the previous one
                // showing.
                _text.text = data.HeaderString != null ? data.HeaderString.GetLocalisedString() : string.Empty;
                // A font size of zero or less keeps the text's current size.
                if (data.Header.Text.FontSize > 0f)
                    _text.fontSize = data.Header.Text.FontSize;
            }
            Colours = data.Colours;
            // Only Navy changes the background; any other scheme leaves its colour as it was.
            if (_background != null && data.Colours == EColours.Navy)
                _background.color = _navyColour;
            IsToggle = data.Toggle;
        }
    }
}
