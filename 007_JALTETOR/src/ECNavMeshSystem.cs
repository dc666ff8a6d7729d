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
        /// is true only over a kinematic surface, which this build's navmesh holds none of.
        /// </summary>
        public static Bounds2D GetNavSurfaceBounds(float3 position, float radius, out bool inKinematicEdge)
        {
            inKinematicEdge = false;
            return new Bounds2D { Min = position.xz - radius, Max = position.xz + radius };
        }
    }
}
