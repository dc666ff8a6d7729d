// Stand-in for the Unity engine's UnityEngine.GUIStyle, not the real one: only the members this project calls.
using System;

namespace UnityEngine
{
    /// <summary>An immediate-mode GUI style: held values.</summary>
    [Serializable]
    public sealed class GUIStyle
    {
        public GUIStyle()
        {
        }

        /// <summary>
        /// The copy leaves active, focused and border at their defaults. Unity's copy constructor
        /// copies the whole style.
        /// </summary>
        public GUIStyle(GUIStyle other)
        {
            name = other.name;
            fontSize = other.fontSize;
            fontStyle = other.fontStyle;
            alignment = other.alignment;
            wordWrap = other.wordWrap;
            richText = other.richText;
            normal = new GUIStyleState { background = other.normal.background, textColor = other.normal.textColor };
            padding = new RectOffset(other.padding.left, other.padding.right, other.padding.top, other.padding.bottom);
            margin = new RectOffset(other.margin.left, other.margin.right, other.margin.top, other.margin.bottom);
        }

        public string name { get; set; } = string.Empty;
        public int fontSize { get; set; }
        public FontStyle fontStyle { get; set; }
        public TextAnchor alignment { get; set; }
        public bool wordWrap { get; set; }
        public bool richText { get; set; } = true;
        public GUIStyleState normal { get; set; } = new GUIStyleState();
        public GUIStyleState active { get; set; } = new GUIStyleState();
        public GUIStyleState focused { get; set; } = new GUIStyleState();
        public RectOffset padding { get; set; } = new RectOffset();
        public RectOffset margin { get; set; } = new RectOffset();
        public RectOffset border { get; set; } = new RectOffset();
    }
}
