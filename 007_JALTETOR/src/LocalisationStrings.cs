namespace JALTETOR
{
	/// <summary>
	/// Localisation keys shared by the menus.
	/// </summary>
	public static class LocalisationStrings
	{
		public static class Track
		{
			public const string marketing = "marketing";
		}
	}
}
