using BELLENO.Core.Localisation;

namespace BELLENO.Core.UI
{
    /// <summary>
    /// What a Header shows: its text style, its string, its colours and whether it toggles.
    /// </summary>
    public class HeaderData
    {
        public class TextStyle
        {
            /// <summary>
            /// The font size of the text; 0 keeps the header's own.
            /// </summary>
            public float FontSize;
        }

        public class HeaderStyle
        {
            public TextStyle Text = new TextStyle();
        }

        public HeaderStyle Header = new HeaderStyle();

        public LocalisedString HeaderString;

        public BELLENO.Core.UI.Header.EColours Colours;

        public bool Toggle;
    }
}
