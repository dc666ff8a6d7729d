// Stand-in for UnityEngine.UI.ColorBlock, not the real one: only the members this project calls.
namespace UnityEngine.UI
{
    /// <summary>The tints of a selectable in its states.</summary>
    public struct ColorBlock
    {
        public Color normalColor { get; set; }

        public Color highlightedColor { get; set; }
    }
}
