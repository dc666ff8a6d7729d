namespace JALTETOR
{
	/// <summary>
	/// The build menu's rooms list.
	/// </summary>
	public class RoomMenu : MenuBase
	{
	}
}
