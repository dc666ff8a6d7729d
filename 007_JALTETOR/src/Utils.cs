namespace JALTETOR
{
	/// <summary>
	/// Small game-wide state checks.
	/// </summary>
	public static class Utils
	{
		/// <summary>
		/// Set while the main menu is being loaded.
		/// </summary>
		public static bool LoadingMainMenu { get; set; }

		public static bool IsLoadingMainMenu() => LoadingMainMenu;
	}
}
