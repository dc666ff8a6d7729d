using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Tag of a room that has staffing requirements.
/// </summary>
public struct ECStaffingRequirements : IComponentData
{
}
