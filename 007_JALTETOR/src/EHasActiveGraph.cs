using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Tag of an entity that already has an active graph.
/// </summary>
public struct EHasActiveGraph : IComponentData
{
}
