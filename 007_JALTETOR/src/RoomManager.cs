using System.Collections.Generic;
using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Which room each job entity belongs to.
/// </summary>
public static class RoomManager
{
	public static readonly Dictionary<Entity, Entity> RoomsByJobEntity = new Dictionary<Entity, Entity>();

	public static Entity? GetRoomFromJobEntity(Entity jobEntity)
	{
		return RoomsByJobEntity.TryGetValue(jobEntity, out Entity room) ? room : (Entity?)null;
	}
}
