namespace JALTETOR
{
	/// <summary>
	/// A sign in a cell of the room being built.
	/// </summary>
	public class Sign : InteractiveGridObject
	{
	}
}
