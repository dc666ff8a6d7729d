namespace JALTETOR
{
	/// <summary>
	/// The narrative sub-menu shown over the game, if any; menus leave navigation alone while one
	/// is shown.
	/// </summary>
	public static class NarrativeController
	{
		public enum SubmenuType
		{
			kNone
		}

		public static SubmenuType SubmenuActive { get; set; } = SubmenuType.kNone;
	}
}
