using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// The entity this entity belongs to.
/// </summary>
public struct ECParentEntity : IComponentData
{
	public Entity Value;
}
