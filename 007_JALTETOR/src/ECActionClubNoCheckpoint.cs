using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Tag of a club action that has no checkpoint to resume from.
/// </summary>
public struct ECActionClubNoCheckpoint : IComponentData
{
}
