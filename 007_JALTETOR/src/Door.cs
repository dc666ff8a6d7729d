namespace JALTETOR
{
	/// <summary>
	/// A door in a cell of the room being built.
	/// </summary>
	public class Door : InteractiveGridObject
	{
	}
}
