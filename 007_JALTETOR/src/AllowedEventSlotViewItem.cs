namespace JALTETOR
{
	/// <summary>
	/// A room list item for a room that offers an event slot; clicking it selects the room.
	/// </summary>
	public class AllowedEventSlotViewItem : SelectableRoomView
	{
	}
}
