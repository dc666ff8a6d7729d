// Stand-in for UnityEngine.UI.LayoutRebuilder, not the real one: only the members this project calls.
namespace UnityEngine.UI
{
    /// <summary>No layout is computed (nothing is drawn), so a rebuild has nothing to do.</summary>
    public class LayoutRebuilder
    {
        public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot) { }

        public static void MarkLayoutForRebuild(RectTransform rect) { }
    }
}
