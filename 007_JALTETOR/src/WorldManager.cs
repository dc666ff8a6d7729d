namespace JALTETOR
{
	/// <summary>
	/// Holds the loaded world (null before a school is loaded) and whether its game timer runs.
	/// </summary>
	public class WorldManager : SingletonMonoBehaviour<WorldManager>
	{
		public WorldData World;

		public bool GameTimerRunning;

		/// <summary>
		/// The world's staff systems.
		/// </summary>
		public SystemRegistry SystemRegistry { get; } = new SystemRegistry();

		/// <summary> The world's clock. </summary>
		public WorldTime Time { get; } = new WorldTime();

		public class WorldData
		{
			public SchoolState SchoolData;
		}

		public class SchoolState
		{
			public int Prestige;
		}
	}
}
