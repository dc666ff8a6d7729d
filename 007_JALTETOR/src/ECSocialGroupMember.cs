/*
 * Unmanaged ECS component pointing an entity at one group entity.
 */
using Unity.Entities;

namespace JALTETOR;

public struct ECSocialGroupMember : IComponentData
{
	public Entity GroupEntity;
}
