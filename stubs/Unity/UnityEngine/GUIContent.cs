// Stand-in for the Unity engine's UnityEngine.GUIContent, not the real one: only the members this project calls.
using System;

namespace UnityEngine
{
    [Serializable]
    public class GUIContent
    {
        public GUIContent()
        {
        }

        public GUIContent(string text)
        {
            this.text = text;
        }

        public GUIContent(string text, string tooltip)
        {
            this.text = text;
            this.tooltip = tooltip;
        }

        public GUIContent(Texture image)
        {
            this.image = image;
        }

        public string text { get; set; } = string.Empty;
        public Texture image { get; set; }
        public string tooltip { get; set; } = string.Empty;
    }
}
