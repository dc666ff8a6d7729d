namespace JALTETOR
{
	/// <summary>
	/// How the game was started.
	/// </summary>
	public static class GameStartupUtil
	{
		/// <summary>
		/// Set while a scenario is being started from the main menu.
		/// </summary>
		public static bool StartingScenarioFromMainMenu { get; set; }

		public static bool IsStartingAScenarioFromMainMenu() => StartingScenarioFromMainMenu;
	}
}
