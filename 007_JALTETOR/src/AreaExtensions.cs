using Unity.Mathematics;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Tests of a distance, in grid cells, against a detection area of the given size around a
    /// position (a door's area, for example).
    /// </summary>
    public static class AreaExtensions
    {
        /// <summary>
        /// Inside a box area: no farther than half the box's diagonal, scaled.
        /// </summary>
        public static bool IsInArea(this float distance, quaternion rotation, float3 position, Vector3 areaSize, float scale)
        {
            return distance <= areaSize.magnitude * 0.5f * scale;
        }

        /// <summary>
        /// Inside a capsule area standing upright: no farther than its radius, half its widest
        /// horizontal side, scaled.
        /// </summary>
        public static bool IsInCapsuleArea(this float distance, quaternion rotation, float3 position, Vector3 areaSize, float scale)
        {
            return distance <= Mathf.Max(areaSize.x, areaSize.z) * 0.5f * scale;
        }
    }
}
