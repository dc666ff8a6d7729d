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

        public static GUIStyle none => new GUIStyle();

        public string name { get; set; } = string.Empty;
        public int fontSize { get; set; }
        public FontStyle fontStyle { get; set; }
        public TextAnchor alignment { get; set; }
        public bool wordWrap { get; set; }
        public bool richText { get; set; } = true;
        public bool stretchWidth { get; set; } = true;
        public bool stretchHeight { get; set; }
        public float fixedWidth { get; set; }
        public float fixedHeight { get; set; }
        public GUIStyleState normal { get; set; } = new GUIStyleState();
        public GUIStyleState hover { get; set; } = new GUIStyleState();
        public GUIStyleState active { get; set; } = new GUIStyleState();
        public GUIStyleState focused { get; set; } = new GUIStyleState();
        public RectOffset padding { get; set; } = new RectOffset();
        public RectOffset margin { get; set; } = new RectOffset();
        public RectOffset border { get; set; } = new RectOffset();

        /// <summary>A rough size for the text: fontSize (13 when unset) per line and 0.6 of it per character.</summary>
        public Vector2 CalcSize(GUIContent content)
        {
            float size = fontSize > 0 ? fontSize : 13f;
            string[] lines = (content?.text ?? string.Empty).Split('\n');
            int longest = 0;
            foreach (string line in lines) longest = Math.Max(longest, line.Length);
            return new Vector2(longest * size * 0.6f + padding.horizontal, lines.Length * size * 1.2f + padding.vertical);
        }

        public float CalcHeight(GUIContent content, float width) => CalcSize(content).y;
    }
}
