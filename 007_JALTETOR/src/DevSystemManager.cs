using System.Collections.Generic;

namespace JALTETOR
{
	/// <summary>
	/// The definitions the game systems are set up from; Rooms holds every room definition by ID.
	/// </summary>
	public class DevSystemManager
	{
		public RoomSystem Rooms { get; } = new RoomSystem();

		public class RoomSystem
		{
			public Dictionary<int, RoomDefinition> RoomDefinitions { get; } = new Dictionary<int, RoomDefinition>();
		}
	}
}
