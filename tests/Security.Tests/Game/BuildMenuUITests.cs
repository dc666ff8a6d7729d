/*
 * Two tests wake a build menu whose object starts inactive, so private fields can be set by
 * reflection before the menu's Awake runs on activation. The first checks that the menu follows
 * the input manager's floor mode. The second builds one required-item slot by reflection and
 * registers a "Chair" lookup and item. It then expects SetupRequiredItems to show the slot with
 * the chair's localised name as its tooltip. Each test saves the global singletons it replaces and
 * restores them in finally.
 */
using System;
using System.Reflection;
using BELLENO.Core.Input;
using JALTETOR;
using UnityEngine;
using Xunit;

namespace Security.Tests.Game
{
	/// <summary>
	/// The build menu awakes with the input manager in use and follows its floor mode, and sets up
	/// the slot of a required lookup item that nothing has been placed for.
	/// </summary>
	public class BuildMenuUITests
	{
		/// <summary>
		/// Sets a private instance field by name. An unknown name gives a null FieldInfo, so a
		/// renamed field fails here.
		/// </summary>
		private static void SetField(BuildMenuUI menu, string name, object value)
		{
			typeof(BuildMenuUI).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(menu, value);
		}

		[Fact]
		public void TheMenuAwakesWithTheInputManagerInUse()
		{
			InputManager previous = InputManager.Instance;
			var inputManager = new InputManager();
			var gameObject = new GameObject("BuildMenu");
			// The object is made inactive before AddComponent, so Unity holds off Awake until the
			// fields below are set.
			gameObject.SetActive(false);
			var menu = gameObject.AddComponent<BuildMenuUI>();
			SetField(menu, "_widgetRoomPrestige", gameObject.AddComponent<WidgetRoomPrestige>());
			SetField(menu, "_rootMinSizeWarning", gameObject.transform);
			// An empty instance of the field's own declared type gives the menu a list with no
			// slots.
			SetField(menu, "_requiredItemUIElements", Activator.CreateInstance(typeof(BuildMenuUI).GetField("_requiredItemUIElements", BindingFlags.Instance | BindingFlags.NonPublic).FieldType));
			try
			{
				// Activation runs Awake with the fields in place.
				gameObject.SetActive(true);

				// Switching the input manager to subtract floor mode is expected to move the
				// menu's BrushMode to Subtract.
				inputManager.SetFloorModeSub();
				Assert.Equal(CursorModeRoomBuild.FloorBrushMode.Subtract, menu.BrushMode);
			}
			finally
			{
				menu.Destroy();
				inputManager.Destroy();
				// Instance is written back by reflection, so the next test sees the earlier input
				// manager.
				typeof(InputManager).GetProperty(nameof(InputManager.Instance)).SetValue(null, previous);
			}
		}

		[Fact]
		public void ARequiredLookupItemWithNothingPlacedGetsItsSlot()
		{
			ActiveRoomBuild previousBuild = BuildManager.ActiveBuildRoomBuild;
			DLCManager previousDlc = DLCManager.Instance;
			InputManager previous = InputManager.Instance;
			var inputManager = new InputManager();
			var gameObject = new GameObject("BuildMenu");
			gameObject.SetActive(false);
			var menu = gameObject.AddComponent<BuildMenuUI>();
			// The element type is taken from the list type's first generic argument, so one slot
			// can be built without naming its type.
			var elements = (System.Collections.IList)Activator.CreateInstance(typeof(BuildMenuUI).GetField("_requiredItemUIElements", BindingFlags.Instance | BindingFlags.NonPublic).FieldType);
			object element = Activator.CreateInstance(elements.GetType().GetGenericArguments()[0]);
			var panel = new GameObject("Slot");
			var tooltip = panel.AddComponent<Tooltip>();
			// Gives the tooltip a text component, so its Text can be read at the end.
			typeof(Tooltip).GetField("_text", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(tooltip, new GameObject("Tip").AddComponent<TMPro.TextMeshProUGUI>());
			// Fills each public field of the slot. A GameObject field gets the panel if it is
			// _panel, otherwise a new object. A GameItemDefinition field stays null. Any other
			// type is added as a component on the panel.
			foreach (FieldInfo field in element.GetType().GetFields())
			{
				if (field.FieldType == typeof(GameObject))
					field.SetValue(element, field.Name == "_panel" ? panel : new GameObject(field.Name));
				else if (field.FieldType != typeof(GameItemDefinition))
					field.SetValue(element, panel.AddComponent(field.FieldType));
			}
			elements.Add(element);
			SetField(menu, "_widgetRoomPrestige", gameObject.AddComponent<WidgetRoomPrestige>());
			SetField(menu, "_rootMinSizeWarning", gameObject.transform);
			SetField(menu, "_requiredItemUIElements", elements);
			var chair = ScriptableObject.CreateInstance<GameItemDefinition>();
			chair.Name = "Chair";
			// Chair is registered in both the filter lookup and the item database. Both entries
			// are removed in finally.
			GameData.Instance.XmlLookups.Item_lookup["Chair"] = new ItemFilterDefinition { Name = "Chair" };
			GameData.Instance.ItemDatabase.Items["Chair"] = chair;
			BuildManager.ActiveBuildRoomBuild = new ActiveRoomBuild();
			// The active build requires one item named Chair, and nothing has been placed for it.
			BuildManager.ActiveBuildRoomBuild.BuildItems.Add(new RequiredItemEntry { _itemNames = { "Chair" } });
			DLCManager.Instance = gameObject.AddComponent<DLCManager>();
			try
			{
				gameObject.SetActive(true);

				// Calls the private setup method directly.
				typeof(BuildMenuUI).GetMethod("SetupRequiredItems", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(menu, null);
				Assert.True(panel.activeSelf);
				// The expected text comes from the same localisation call with the same arguments.
				Assert.Equal(LocalisationUtility.GetItemName("Chair", false, false), tooltip.Text);
			}
			finally
			{
				GameData.Instance.XmlLookups.Item_lookup.Remove("Chair");
				GameData.Instance.ItemDatabase.Items.Remove("Chair");
				BuildManager.ActiveBuildRoomBuild = previousBuild;
				DLCManager.Instance = previousDlc;
				menu.Destroy();
				inputManager.Destroy();
				typeof(InputManager).GetProperty(nameof(InputManager.Instance)).SetValue(null, previous);
				UnityEngine.Object.Destroy(panel);
			}
		}
	}
}
