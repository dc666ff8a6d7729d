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

	/// <summary>
	/// The character's state copied in when the entry is written.
	/// </summary>
	public CharacterAppearance Appearance;
	public BELLENO.Core.Entities.ECManagedEntityRef Character;
	public object ActivityState;
	public CharacterDefinition Detail;
	public bool IsReservedForEvent;
	public bool IsLongTermReserved;
	public bool IsShowingEvent;

	public static implicit operator Entity(EDBRoomOccupant occupant) => occupant.Entity;
}
