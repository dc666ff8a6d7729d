using Unity.Mathematics;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Tests of a point against a detection area of the given size, turned by the rotation, around
    /// a position (a door's area, for example).
    /// </summary>
    public static class AreaExtensions
    {
        /// <summary>
        /// Inside a box area: along each of the box's own axes, no farther than half its size, scaled.
        /// </summary>
        public static bool IsInArea(this Vector3 point, quaternion rotation, float3 position, Vector3 areaSize, float scale)
        {
            Vector3 local = Quaternion.Inverse(rotation) * (point - (Vector3)position);
            return Mathf.Abs(local.x) <= areaSize.x * 0.5f * scale && Mathf.Abs(local.y) <= areaSize.y * 0.5f * scale && Mathf.Abs(local.z) <= areaSize.z * 0.5f * scale;
        }

        /// <summary>
        /// Inside a capsule area standing upright along the area's own up axis: no farther than its
        /// radius, half its widest horizontal side, from its axis, which ends its radius short of
        /// half its height above and below the position, scaled.
        /// </summary>
        public static bool IsInCapsuleArea(this Vector3 point, quaternion rotation, float3 position, Vector3 areaSize, float scale)
        {
            float radius = Mathf.Max(areaSize.x, areaSize.z) * 0.5f * scale;
            float halfAxis = Mathf.Max(areaSize.y * 0.5f * scale - radius, 0f);
            Vector3 local = Quaternion.Inverse(rotation) * (point - (Vector3)position);
            local.y -= Mathf.Clamp(local.y, -halfAxis, halfAxis);
            return local.magnitude <= radius;
        }
    }
}
