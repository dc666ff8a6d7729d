using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Tag of an entity that is to be destroyed.
/// </summary>
public struct ECToBeDestroyed : IComponentData
{
}
