namespace JALTETOR
{
	/// <summary>
	/// A floor tile in a cell of the room being built.
	/// </summary>
	public class Floor : InteractiveGridObject
	{
	}
}
