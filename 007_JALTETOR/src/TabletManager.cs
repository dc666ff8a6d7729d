namespace JALTETOR
{
	/// <summary>
	/// Opens the tablet on one of its tabs.
	/// </summary>
	public static class TabletManager
	{
		public static TabletSceneUI.TabType ActiveTab { get; private set; }

		public static void EnableTab(TabletSceneUI.TabType tab, bool fade)
		{
			ActiveTab = tab;
		}
	}
}
