/*
 * Places and sizes a navigation focus cursor around the selected UI element according to one
 * alignment setting. CalculatePosition starts from the selectable's rect origin and moves x and y
 * through one alignment switch per axis. CalculateSize keeps the cursor's own size except under
 * Expand, where the cursor takes the selectable's size plus padding.
 */
using UnityEngine;

namespace BELLENO.Core.UI
{
    public class UINavigationFocusCursorStyle : BELLENO.Core.Serialisation.ScriptableObjectWithID
    {
        [SerializeField]
        private EAlignment _alignment = EAlignment.Center;
        [SerializeField]
        private string _cursorState;
        [SerializeField]
        private float _extraPaddingPercent;
        [SerializeField]
        private Vector2 _extraPaddingAbsolute;
        public string CursorState { get { return _cursorState; } }

        public Vector2 CalculatePosition(RectTransform selectable, Rect cursorRect)
        {
            var result = selectable.rect.position;
            // Left and Right move only x, and Up and Down move only y, while Center and Expand
            // move both; an unmoved axis keeps the rect's minimum-corner value.
            switch (_alignment)
            {
                case EAlignment.Center:
                    // For a selectable 200 wide whose rect starts at x -100 and a cursor 40 wide,
                    // x becomes -100 + (-20 + 100) = -20.
                    result.x += -cursorRect.width * 0.5f - (selectable.rect.width * -0.5f);
                    break;
                case EAlignment.Left:
                case EAlignment.Expand:
                    // Padding pulls the cursor inward: each unit of _extraPaddingAbsolute.x adds
                    // one to x, and the percent subtracts that fraction of the selectable's width.
                    result.x += -cursorRect.width * 0.5f - (selectable.rect.width * -0.5f) + _extraPaddingAbsolute.x + (selectable.rect.width * -_extraPaddingPercent);
                    break;
                case EAlignment.Right:
                    result.x += cursorRect.width * 0.5f + (selectable.rect.width * -0.5f) - _extraPaddingAbsolute.x - (selectable.rect.width * _extraPaddingPercent);
                    break;
                default:
                    break;
            }
            switch (_alignment)
            {
                case EAlignment.Center:
                    result.y += cursorRect.height * 0.5f + (selectable.rect.height * -0.5f);
                    break;
                case EAlignment.Up:
                case EAlignment.Expand:
                    // Same pattern on y with the signs flipped, so padding lowers the cursor by
                    // the absolute amount plus the percent of the selectable's height.
                    result.y += cursorRect.height * 0.5f + (selectable.rect.height * -0.5f) - _extraPaddingAbsolute.y - (selectable.rect.height * _extraPaddingPercent);
                    break;
                case EAlignment.Down:
                    result.y += -cursorRect.height * 0.5f + (selectable.rect.height * -0.5f) + _extraPaddingAbsolute.y + (selectable.rect.height * -_extraPaddingPercent);
                    break;
                default:
                    break;
            }
            return result;
        }

        public Vector2 CalculateSize(RectTransform currentSelectable, Vector2 originalSize)
        {
            switch (_alignment)
            {
                case EAlignment.Expand:
                    // With a selectable size of (200, 50), absolute padding of (10, 10), an
                    // original size of (40, 20) and a percent of 0.1, the result is (214, 62).
                    return currentSelectable.rect.size + _extraPaddingAbsolute + originalSize * _extraPaddingPercent;
                default:
                    return originalSize;
            }
        }

        private enum EAlignment
        {
            Center,
            Up,
            Down,
            Left,
            Right,
            Expand
        }
    }
}
