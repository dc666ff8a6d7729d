using JALTETOR.UI;
using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// Finds the inbox menu: its path for the UI manager, the level UI's handle that loads it, and the open menu.
	/// </summary>
	public static class InboxMenuUtils
	{
		public const string InboxMenuPath = GlobalStringTable.MenusPath + "/InboxMenu";

		public static AsyncMenuHandle GetInboxHandle()
		{
			LevelUI levelUI = Object.FindObjectOfType<LevelUI>();
			return levelUI != null ? levelUI.InboxMenu : null;
		}

		public static InboxMenu Get()
		{
			return SingletonMonoBehaviour<UIManager>.Instance.GetMenu<InboxMenu>();
		}
	}
}
