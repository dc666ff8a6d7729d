// Stand-in for UnityEngine.EventSystems.BaseRaycaster, not the real one: only the members this project calls.
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    public abstract class BaseRaycaster : UIBehaviour
    {
        public abstract void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList);
    }
}
