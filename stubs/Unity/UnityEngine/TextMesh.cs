// Stand-in for the Unity engine's UnityEngine.TextMesh, not the real one: only the members this project calls.
namespace UnityEngine
{
    /// <summary>3D text's values, held; draws nothing.</summary>
    public sealed class TextMesh : Component
    {
        public string text { get; set; } = string.Empty;
        public int fontSize { get; set; }
        public FontStyle fontStyle { get; set; }
        public TextAnchor anchor { get; set; }
        public TextAlignment alignment { get; set; }
        public Color color { get; set; } = Color.white;
        public bool richText { get; set; } = true;
    }
}
