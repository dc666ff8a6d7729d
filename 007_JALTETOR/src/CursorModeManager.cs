using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Switches the build cursor between its modes in play; the level editor turns it off while it
    /// drags items.
    /// </summary>
    public class CursorModeManager : MonoBehaviour
    {
    }
}
