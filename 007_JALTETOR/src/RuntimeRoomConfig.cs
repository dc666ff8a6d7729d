namespace JALTETOR
{
	/// <summary>
	/// The room config of a room definition as the running game uses it.
	/// </summary>
	public class RuntimeRoomConfig : RoomConfig
	{
		public RuntimeRoomConfig(RoomDefinition roomDefinition)
		{
			RoomDefinition = roomDefinition;
		}
	}
}
