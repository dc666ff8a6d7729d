using System;
using Unity.Mathematics;

namespace BELLENO.Core.Maths
{
    /// <summary>
    /// An axis-aligned 2D area (x/z on the ground plane).
    /// </summary>
    [Serializable]
    public struct Bounds2D
    {
        public float2 Min;
        public float2 Max;

        public static Bounds2D CreateZero => new Bounds2D { Min = float2.zero, Max = float2.zero };

        public static bool TestPointInside(Bounds2D bounds, float2 point)
        {
            return point.x >= bounds.Min.x && point.x <= bounds.Max.x && point.y >= bounds.Min.y && point.y <= bounds.Max.y;
        }
    }
}
