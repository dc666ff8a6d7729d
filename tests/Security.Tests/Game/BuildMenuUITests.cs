using System;
using System.Reflection;
using BELLENO.Core.Input;
using JALTETOR;
using UnityEngine;
using Xunit;

namespace Security.Tests.Game
{
	/// <summary>The build menu awakes with the input manager in use and follows its floor mode.</summary>
	public class BuildMenuUITests
	{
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
			gameObject.SetActive(false);
			var menu = gameObject.AddComponent<BuildMenuUI>();
			SetField(menu, "_widgetRoomPrestige", gameObject.AddComponent<WidgetRoomPrestige>());
			SetField(menu, "_rootMinSizeWarning", gameObject.transform);
			SetField(menu, "_requiredItemUIElements", Activator.CreateInstance(typeof(BuildMenuUI).GetField("_requiredItemUIElements", BindingFlags.Instance | BindingFlags.NonPublic).FieldType));
			try
			{
				gameObject.SetActive(true);

				inputManager.SetFloorModeSub();
				Assert.Equal(CursorModeRoomBuild.FloorBrushMode.Subtract, menu.BrushMode);
			}
			finally
			{
				menu.Destroy();
				inputManager.Destroy();
				typeof(InputManager).GetProperty(nameof(InputManager.Instance)).SetValue(null, previous);
			}
		}
	}
}
