// Stand-in for UnityEngine.UI.CanvasScaler, not the real one: only the members this project calls.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>Scales a canvas to the screen; the project only names the component.</summary>
    public class CanvasScaler : UIBehaviour
    {
    }
}
