namespace JALTETOR
{
	/// <summary>
	/// The room the cursor holds while moving it; the room has to be picked up before it moves
	/// while it still holds placed items.
	/// </summary>
	public class RoomHoldingObject
	{
		public RoomInstance Room;

		public bool HoldsPlacedItems;

		public bool IsPickUpRequired() => Room != null && HoldsPlacedItems;
	}
}
