/*
 * Checks that toggling staff customisation from a hub opens that submenu, picks the customisation
 * menu in the UIManager, and leaves that menu with no target. The hub's object is kept inactive,
 * so the hub never wakes during the test.
 */
using JALTETOR;
using UnityEngine;
using Xunit;

namespace Security.Tests.UI
{
	/// <summary>The hub's staff customisation toggle opens the menu with no staff member picked.</summary>
	public class HubMenuUITests
	{
		[Fact]
		public void TheStaffCustomisationToggleOpensTheMenuWithNoStaffPicked()
		{
			var root = new GameObject("UI");
			var ui = root.AddComponent<UIManager>();
			root.AddComponent<ToolManager>();
			var menu = new GameObject("StaffCustomisationMenu").AddComponent<StaffCustomisationMenu>();
			var hubObject = new GameObject("HubMenu");
			hubObject.SetActive(false);
			var hub = hubObject.AddComponent<HubMenuUI>();
			try
			{
				hub.ToggleStaffCustomisationMenu();
				Assert.Equal(HubMenuUI.ESubMenu.StaffCustomisation, hub.OpenSubMenu);
				Assert.True(ui.IsMenuPicked(menu));
				Assert.Null(menu.Target);
			}
			finally
			{
				Object.Destroy(hubObject);
				Object.Destroy(menu.gameObject);
				Object.Destroy(root);
			}
		}
	}
}
