namespace JALTETOR
{
	/// <summary>
	/// An activity held in a classroom: the room it takes place in.
	/// </summary>
	public class ClassRoomActivityData
	{
		public RoomInstance room;
	}
}
