using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Runs the active cursor mode and keeps the cursor's look.
    /// </summary>
    public class CursorManager : MonoBehaviour
    {
        public enum CursorType
        {
            None
        }

        public static CursorManager Instance { get; private set; }
    }
}
