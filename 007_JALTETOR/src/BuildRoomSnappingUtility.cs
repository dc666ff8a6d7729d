namespace JALTETOR
{
	/// <summary>
	/// Alerts of the room build about items that don't fit the room.
	/// </summary>
	public static class BuildRoomSnappingUtility
	{
		public static void InvalidRoomDimensionsAlert(int width, int length, GameItemDefinition itemDefinition)
		{
			Common.CreateAlert("{JALTETOR_BUILD_ERROR_TITLE}", (itemDefinition != null ? itemDefinition.Name : string.Empty) + " " + TextHelper.GetSizeDescriptor(width, length));
		}
	}
}
