using BELLENO.Core.Maths;
using Unity.Mathematics;

namespace JALTETOR
{
    /// <summary>
    /// Navigation surface queries for the nav path component.
    /// </summary>
    public static class ECNavMeshSystem
    {
        /// <summary>
        /// The ground area of the nav surface around the position, within the radius; inKinematicEdge
        /// is false.
        /// </summary>
        public static Bounds2D GetNavSurfaceBounds(float3 position, float radius, out bool inKinematicEdge)
        {
            inKinematicEdge = false;
            return new Bounds2D { Min = position.xz - radius, Max = position.xz + radius };
        }
    }
}
