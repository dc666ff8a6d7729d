namespace JALTETOR
{
	/// <summary>
	/// The room being built now: its build rules, its definition and the room as placed so far;
	/// all null while nothing is being built.
	/// </summary>
	public static class BuildManager
	{
		public static ActiveRoomBuild ActiveBuildRoomBuild { get; set; }

		public static RoomDefinition ActiveBuildRoomDefinition { get; set; }

		public static BuildRoomInstance ActiveBuildRoomInstance { get; set; }

		public static bool BuildInProgress => ActiveBuildRoomInstance != null;
	}
}
