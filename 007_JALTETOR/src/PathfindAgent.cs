using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// A character's pathfinding state.
/// </summary>
public struct PathfindAgent : IComponentData
{
    public static readonly PathfindAgent Default = default;
}
