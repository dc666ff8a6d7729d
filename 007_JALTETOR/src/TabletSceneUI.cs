namespace JALTETOR
{
	/// <summary>
	/// The tablet's screen and its tabs.
	/// </summary>
	public static class TabletSceneUI
	{
		public enum TabType
		{
			None,
			Calendar
		}
	}
}
