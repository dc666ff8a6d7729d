using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Tag of a room that handles where its staff are placed.
/// </summary>
public struct ECStaffPlacementHandler : IComponentData
{
}
