using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The layout of a floor: where each kind of partition stands.
    /// </summary>
    public class FloorDesc
    {
        public Dictionary<PartitionKind, Vector3> PartitionPositions = new Dictionary<PartitionKind, Vector3>();

        /// <summary> Where the partition of the kind stands on the floor; the origin when the floor has none. </summary>
        public Vector3 GetFloorPositionFromPartKind(PartitionKind kind) => PartitionPositions.TryGetValue(kind, out Vector3 position) ? position : Vector3.zero;
    }
}
