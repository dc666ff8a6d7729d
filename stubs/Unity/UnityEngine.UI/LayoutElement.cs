// Stand-in for UnityEngine.UI.LayoutElement, not the real one: only the members this project calls.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>Holds the sizes set on it; -1 means unset, as in the real component.</summary>
    public class LayoutElement : UIBehaviour
    {
        public float preferredWidth { get; set; } = -1f;

        public float preferredHeight { get; set; } = -1f;
    }
}
