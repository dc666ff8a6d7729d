using BELLENO.Core.Entities;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Runs the active cursor mode and keeps what the cursor is over.
    /// </summary>
    public class CursorManager : MonoBehaviour
    {
        public readonly CursorInstructionsPanel Instructions = new CursorInstructionsPanel();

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

        /// <summary>
        /// While set, a mouse press does not make the active cursor mode exit.
        /// </summary>
        public bool SuppressMouseDownExit;

        /// <summary>
        /// What the cursor holds while a room is moved.
        /// </summary>
        public RoomHoldingObject RoomHoldingObject { get; } = new RoomHoldingObject();

        /// <summary>
        /// The last action committed at a grid cell.
        /// </summary>
        public (CursorAction Action, Vector3Int Cell) LastCommittedAction { get; private set; }

        public void CommitAction(CursorAction action, Vector3Int cell)
        {
            LastCommittedAction = (action, cell);
        }

        /// <summary>
        /// Leaves the active cursor mode.
        /// </summary>
        public void ExitCursorState()
        {
            CursorMode current = Current;
            Current = null;
            SuppressMouseDownExit = false;
            current?.OnBecomeInactive();
        }

        /// <summary>
        /// The point of the ground plane (y = 0) under the mouse, whatever the cursor is over;
        /// false when there is no camera or the ray misses the plane.
        /// </summary>
        public bool TryUpdateCursorPositionWorld_Always(out Vector3 worldPosition)
        {
            worldPosition = default;
            Camera camera = Camera.main;
            if (camera == null)
            {
                return false;
            }
            Ray ray = camera.ScreenPointToRay(Input.mousePosition);
            if (!new Plane(Vector3.up, Vector3.zero).Raycast(ray, out float enter))
            {
                return false;
            }
            worldPosition = ray.GetPoint(enter);
            return true;
        }
    }
}
