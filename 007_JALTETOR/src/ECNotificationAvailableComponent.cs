using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// A notification is available on this entity; resolverEntity is the entity that resolves it.
/// </summary>
public struct ECNotificationAvailableComponent : IComponentData
{
	public Entity resolverEntity;
}
