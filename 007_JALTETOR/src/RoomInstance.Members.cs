using System.Runtime.CompilerServices;
using BELLENO.Core.Grid;

namespace JALTETOR
{
    /// <summary>
    /// The room's ground grids as the collider system reads them, and whether its places are all taken.
    /// </summary>
    public partial class RoomInstance
    {
        public readonly StrongBox<GridArray<bool>> reactive_mapBrickGrid = new StrongBox<GridArray<bool>>();

        public readonly StrongBox<GridArray<bool>> reactive_chunkColliderGrid = new StrongBox<GridArray<bool>>();

        /// <summary>
        /// True when the characters in the room and those walking to it fill its capacity.
        /// </summary>
        public bool IsSoldOut() => GetOccupyingCharacters().Count + WalkingTo.Count >= Data.Capacity();
    }
}
