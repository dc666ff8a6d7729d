using System;
using BELLENO.Core.Entities;

namespace JALTETOR
{
	public partial class HubMenuUI
	{
		/// <summary>
		/// True when no tool UI is in front, so the scroll wheel works the camera.
		/// </summary>
		private static bool IsFuncUI(ToolUI ui) => ui == null;

		private int FindTabIndex(ESubMenu subMenu) => Array.FindIndex(_menuTabs, tab => tab.associatedSubMenu == subMenu);

		/// <summary>
		/// Marks the tab at index as the selected one.
		/// </summary>
		private void SelectMenu(int index)
		{
			for (int i = 0; i < _menuTabs.Length; i++)
				_menuTabs[i].SetState(i == index);
		}

		private void OpenTimetableCustomisationMenus()
		{
			UIManager.Instance.OpenMenu<TimetableMenu>();
		}

		private void OpenHireMenu()
		{
			OpenSubMenu = ESubMenu.Hire;
			_hudManager.ToggleHireMenu(true);
		}

		/// <summary>
		/// Sets the hub up for a gamepad: the open submenu's tab is selected.
		/// </summary>
		private void GamepadMenu()
		{
			SelectMenu(FindTabIndex(OpenSubMenu));
		}

		private static ManagedEntityUIToolBase GetMenuToIgnore() => ToolManager.Instance.GetActiveTool() as ManagedEntityUIToolBase;

		private static bool IsSelectionUI(MenuBase ui) => ui is ManagedEntityUIToolBase;

		private bool NotThisUI(MenuBase ui) => ui != null && ui != this;
	}
}
