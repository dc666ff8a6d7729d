// Stand-in for UnityEngine.UI.GridLayoutGroup, not the real one: only the members this project calls.
namespace UnityEngine.UI
{
    public class GridLayoutGroup : LayoutGroup
    {
        public int constraintCount { get; set; } = 2;
    }
}
