using JALTETOR.UI;

namespace JALTETOR
{
	public partial class LevelUI
	{
		/// <summary>
		/// Closes the level's menus, those loaded through handles and the radio, when the level UI
		/// is torn down.
		/// </summary>
		private static void ClearMenusAndCleanup(AsyncMenuHandle inboxMenu, AsyncMenuHandle pauseMenu, AsyncMenuHandle overviewHubMenu, AsyncMenuHandle courseManagementMenu, RadioUI radioUI)
		{
			foreach (AsyncMenuHandle handle in new[] { inboxMenu, pauseMenu, overviewHubMenu, courseManagementMenu })
			{
				handle?.Release();
			}
			if (radioUI != null)
			{
				radioUI.CloseMenu();
			}
		}
	}
}
