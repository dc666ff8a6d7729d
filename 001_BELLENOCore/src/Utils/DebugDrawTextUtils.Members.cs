using UnityEngine;

namespace BELLENO.Core.Utils
{
    public static partial class DebugDrawTextUtils
    {
        /// <summary>
        /// The colours debug text can take; TextColor picks one of them, the first by default.
        /// </summary>
        private static readonly Color[] _debugTextColors = { Color.white, Color.yellow, Color.green, Color.cyan, Color.red };

        /// <summary>
        /// Draws the text on the background texture, in the current text colour.
        /// </summary>
        private static void GUILabelShadow(Rect rect, string text, bool bUseLargeText)
        {
            GUI.Label(rect, string.Empty, _bgTextureGUIStyle);
            GUILabelShadow(rect, text, bUseLargeText, _textColor, _textShadowColor, _textShadowOffset);
        }

        /// <summary>
        /// Draws the text twice: in the shadow colour, offset by shadowOffset pixels, then in the
        /// text colour on top.
        /// </summary>
        private static void GUILabelShadow(Rect rect, string text, bool bUseLargeText, Color textColor, Color shadowColor, float shadowOffset)
        {
            GUIStyle style = bUseLargeText ? _debugTextGUIStyleLarge : _debugTextGUIStyle;
            Rect shadowRect = new Rect(rect.x + shadowOffset, rect.y + shadowOffset, rect.width, rect.height);
            style.normal.textColor = shadowColor;
            GUI.Label(shadowRect, text, style);
            style.normal.textColor = textColor;
            GUI.Label(rect, text, style);
        }
    }
}
