using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Tag of an objective's entity.
/// </summary>
public struct ECObjective : IComponentData
{
}
