namespace JALTETOR
{
	/// <summary>
	/// The key under which a room's definition is listed in the interactive assets.
	/// </summary>
	public struct RoomList
	{
		public RawSpritePath guid;
	}
}
