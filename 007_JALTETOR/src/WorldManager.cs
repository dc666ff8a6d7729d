namespace JALTETOR
{
	/// <summary>
	/// Holds the loaded world (null before a school is loaded) and whether its game timer runs.
	/// </summary>
	public class WorldManager : SingletonMonoBehaviour<WorldManager>
	{
		public WorldData World;

		public bool GameTimerRunning;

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
