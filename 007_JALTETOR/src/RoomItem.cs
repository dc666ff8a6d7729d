namespace JALTETOR
{
	/// <summary>
	/// A room-level item that can parent an extendable object.
	/// </summary>
	public class RoomItem
	{
		public void OnDragExtensionCancel()
		{
		}
	}
}
