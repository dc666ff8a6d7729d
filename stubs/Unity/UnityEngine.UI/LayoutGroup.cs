// Stand-in for UnityEngine.UI.LayoutGroup, not the real one: only the members this project calls.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>Holds the layout settings set on it; no layout is computed (nothing is drawn).</summary>
    public abstract class LayoutGroup : UIBehaviour
    {
        public RectOffset padding { get; set; } = new RectOffset();

        public TextAnchor childAlignment { get; set; }
    }
}
