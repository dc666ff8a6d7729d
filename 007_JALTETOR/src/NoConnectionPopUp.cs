namespace JALTETOR
{
	/// <summary>
	/// The popup that tells the player the platform's storage could not be reached.
	/// </summary>
	public static class NoConnectionPopUp
	{
		public const string Path = GlobalStringTable.MenusPath + "/NoConnectionPopUp";
	}
}
