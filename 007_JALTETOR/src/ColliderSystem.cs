using BELLENO.Core.Grid;
using Unity.Entities;
using Unity.Mathematics;

namespace JALTETOR;

/// <summary>
/// Answers ground queries against a room's brick and collider grids.
/// </summary>
public partial class ColliderSystem : SystemBase
{
    protected override void OnUpdate()
    {
    }

    /// <summary> The height of the ground below the probe point. </summary>
    public float GetGroundY(GridArray<bool> mapBrickGrid, GridArray<bool> chunkColliderGrid, float3 probe)
    {
        return 0f;
    }
}
