namespace JALTETOR
{
	/// <summary>
	/// A room a campus event can be held in, with the ID of its kind.
	/// </summary>
	public class CampusEventRoom
	{
		public string RoomID;

		public RoomInstance Room;
	}
}
