/*
 * Buffer element of an entity plus a capacity flag; it converts implicitly to its Entity, with 128
 * in the chunk.
 */
using Unity.Entities;

namespace JALTETOR;

[InternalBufferCapacity(128)]
public struct EDBRoomGoingTo : IBufferElementData
{
	public Entity Entity;

	public bool CountTowardCapacity;

	public static implicit operator Entity(EDBRoomGoingTo goingTo) => goingTo.Entity;
}
