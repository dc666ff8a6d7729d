namespace JALTETOR
{
	/// <summary>
	/// A room where characters are treated or researched on; its definition is its room.
	/// </summary>
	public class TreatmentRoomInstance : RoomInstance
	{
	}
}
