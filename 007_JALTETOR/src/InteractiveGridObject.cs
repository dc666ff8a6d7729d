namespace JALTETOR
{
	/// <summary>
	/// What a cell of the room being built holds.
	/// </summary>
	public class InteractiveGridObject
	{
		public bool HasWall;

		public bool HasDoor;

		public bool ContainsWallOrDoor() => HasWall || HasDoor || this is Door;
	}
}
