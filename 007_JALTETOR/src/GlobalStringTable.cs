namespace JALTETOR
{
	/// <summary>
	/// The names of the game's string tables.
	/// </summary>
	public static class GlobalStringTable
	{
		public const string MenusPath = "Menus";
	}
}
