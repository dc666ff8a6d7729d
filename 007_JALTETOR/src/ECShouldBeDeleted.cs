using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Tag of an entity to be deleted.
/// </summary>
public struct ECShouldBeDeleted : IComponentData
{
}
