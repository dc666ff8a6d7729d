namespace JALTETOR
{
	/// <summary>
	/// A room type by its ID (see RoomInstance.RoomType), as the AI graphs compare it.
	/// </summary>
	public readonly record struct HouseRoom(int TypeID)
	{
		public static explicit operator HouseRoom(int typeID) => new HouseRoom(typeID);
	}
}
