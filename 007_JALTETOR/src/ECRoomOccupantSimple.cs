/*
 * Unmanaged ECS component holding a single reference to a room entity.
 */
using Unity.Entities;

namespace JALTETOR;

public struct ECRoomOccupantSimple : IComponentData
{
	public Entity Room;
}
