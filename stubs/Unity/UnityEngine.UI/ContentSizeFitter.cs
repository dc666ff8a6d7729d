// Stand-in for UnityEngine.UI.ContentSizeFitter, not the real one: only the members this project calls.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class ContentSizeFitter : UIBehaviour
    {
        public enum FitMode
        {
            Unconstrained,
            MinSize,
            PreferredSize
        }

        public FitMode horizontalFit { get; set; }

        public FitMode verticalFit { get; set; }
    }
}
