/*
 * Room modifier base whose subclasses implement Update for a room and a source entity.
 */
using Unity.Entities;

namespace JALTETOR;

public abstract class RoomModifierUpdate : RoomModifier
{
	// Methods
	public abstract void Update(RoomInstance room, Entity source);
}
