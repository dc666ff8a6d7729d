/*
 * Draws debug text on screen with Unity's immediate-mode GUI while the game is playing. A shared
 * set of static styles, a one-pixel background texture and the current text and shadow colours are
 * built lazily by CheckTextDrawInit on the first draw. The public setters then change that shared
 * state for every later draw.
 */
using UnityEngine;

namespace BELLENO.Core.Utils
{
    public static partial class DebugDrawTextUtils
    {
        private static bool _bInitialised = false;
        private static GUIStyle _debugTextGUIStyle;
        private static GUIStyle _debugTextGUIStyleLarge;
        private static GUIStyle _bgTextureGUIStyle;
        private static Texture2D _bgTexture;
        private static int _textColorIndex = 0;
        private static Color _textColor;
        private static Color _textShadowColor;
        private static float _textShadowOffset;
        private static float _textBGAlpha;
        private static Color _textBGColor = Color.black;
        private static bool _showTextBG = false;

        public static float LineHeight
        {
            // Before init the height is 22. After init it is the font size plus 2, so 17 for the
            // 15-point style.
            get => (_debugTextGUIStyle == null) ? 22.0f : _debugTextGUIStyle.fontSize + 2.0f;
        }

        public static float LineHeightLarge
        {
            // After init the large style is 30 point, so this returns 32.
            get => (_debugTextGUIStyleLarge == null) ? 22.0f : _debugTextGUIStyleLarge.fontSize + 2.0f;
        }

        public static Color TextColor
        {
            // A colour not found in the table gives -1, which SetTextColorIndex clamps to index 0.
            set => SetTextColorIndex(System.Array.IndexOf(_debugTextColors, value)); 
        }

        private static bool UseLargeText
        {
            get => (_debugTextGUIStyleLarge != null) && (_debugTextGUIStyleLarge.fontSize != 0);
        }

        private static void SetTextColorIndex(int colorIndex)
        {
            _textColorIndex = Mathf.Max(0, Mathf.Min(_debugTextColors.Length - 1, colorIndex));

            _textColor = _debugTextColors[_textColorIndex];
            // The shadow sits 80% of the way from the text colour toward the background colour.
            _textShadowColor = Color.Lerp(_textColor, _textBGColor, 0.8f);
        }

        /// <summary>
        /// This writes to _bgTexture, so it needs CheckTextDrawInit to have run first, or the
        /// texture is still null.
        /// </summary>
        public static void SetTextBGAlpha(float alphaValue)
        {
            _textBGAlpha = alphaValue;
            _textBGColor.a = alphaValue;
            _bgTexture.SetPixel(0, 0, _textBGColor);
            _bgTexture.Apply();
        }

        public static void SetShowTextBG(bool bShow)
        {
            _showTextBG = bShow;
            // Hiding the background makes it fully transparent rather than skipping the texture.
            _textBGAlpha = bShow ? 0.7f : 0.0f;
            SetTextBGAlpha(_textBGAlpha);
        }

        public static void DrawTextAt(Vector2 screenPosition, string text)
        {
            DrawTextAtInternal(screenPosition, text);
        }

        public static void DrawTextAtLarge(int screenX, int screenY, string text)
        {
            DrawTextAtInternal(new Vector2(screenX, screenY), text, true);
        }

        private static void DrawTextAtInternal(Vector2 screenPosition, string text, bool bUseLargeText = false)
        {
            if (UnityEngine.Application.isPlaying)
            {
                CheckTextDrawInit();

                // The width allows 20 pixels per character, so a 10-character string gets a 200 by
                // 30 rectangle.
                Rect textRect = new Rect(screenPosition.x, screenPosition.y, text.Length * 20, 30);

                // With the background shown, the overload without explicit colours is used, and it
                // does not receive the shadow settings given here.
                if (_showTextBG)
                {
                    GUILabelShadow(textRect, text, bUseLargeText);
                }
                else
                {
                    GUILabelShadow(textRect, text, bUseLargeText, _textColor, _textShadowColor, _textShadowOffset);
                }
            }
        }

        public static void CheckTextDrawInit()
        {
            if (_bInitialised == false)
            {
                _bInitialised = false;

                _debugTextGUIStyle = new GUIStyle()
                {
                    fontSize = 15
                };

                _debugTextGUIStyleLarge = new GUIStyle()
                {
                    fontSize = 2 * _debugTextGUIStyle.fontSize
                };
                
                _bgTextureGUIStyle = new GUIStyle();
                _bgTexture = new Texture2D(1, 1);
                _bgTexture.SetPixel(0, 0, _textBGColor);
                _bgTexture.Apply();
                _bgTextureGUIStyle.normal.background = _bgTexture;

                // This runs after the background colour is set, because the shadow colour is
                // blended from it.
                SetTextColorIndex(0);

                _textShadowOffset = 1.0f;

                // The flag is set before SetTextBGAlpha, which needs the texture created just
                // above.
                _bInitialised = true;

                _textBGAlpha = 0.7f;
                SetTextBGAlpha(_textBGAlpha);
            }
        }
    }
}
