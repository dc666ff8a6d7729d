using BELLENO.Core.Entities;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Runs the active cursor mode and keeps what the cursor is over.
    /// </summary>
    public class CursorManager : MonoBehaviour
    {
        public enum CursorType
        {
            None
        }

        public static CursorManager Instance { get; private set; }

        private GameItemInstance _hoveredItem;

        private ManagedEntity _focussedEntity;

        /// <summary>
        /// The active cursor mode.
        /// </summary>
        public CursorMode Current { get; private set; }

        public GameItemInstance GetHoveredItem()
        {
            return _hoveredItem;
        }

        public ManagedEntity GetFocussedManagedEntity()
        {
            return _focussedEntity;
        }
    }
}
