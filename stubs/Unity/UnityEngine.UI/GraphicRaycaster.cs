// Stand-in for UnityEngine.UI.GraphicRaycaster, not the real one: only the members this project calls.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class GraphicRaycaster : BaseRaycaster
    {
        /// <summary>Nothing is drawn, so no graphic is hit.</summary>
        public override void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList) { }
    }
}
