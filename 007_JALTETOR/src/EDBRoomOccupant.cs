using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Occupants are listed before they arrive, so HasEnteredRoom separates those assigned from those
/// already inside.
/// </summary>
[InternalBufferCapacity(128)]
public struct EDBRoomOccupant : IBufferElementData
{
	public Entity Entity;

	public bool CountTowardCapacity;

	public bool HasEnteredRoom;
}
