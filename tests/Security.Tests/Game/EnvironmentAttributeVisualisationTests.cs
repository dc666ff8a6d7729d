using System.Reflection;
using JALTETOR;
using UnityEngine;
using Xunit;

namespace Security.Tests.Game
{
	/// <summary>Hovering an item shows the room prestige icon only while the room prestige view is on.</summary>
	public class EnvironmentAttributeVisualisationTests
	{
		[Fact]
		public void HoveringAnItemWithNoViewOnShowsNoPrestigeIcon()
		{
			const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
			var cursor = new GameObject("Cursor").AddComponent<CursorManager>();
			// The item is only looked at, not built: its constructor needs a whole level.
			var item = (GameItemInstance)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(typeof(GameItemInstance));
			typeof(CursorManager).GetField("_hoveredItem", Private).SetValue(cursor, item);
			var visualisation = new EnvironmentAttributeVisualisation();
			typeof(EnvironmentAttributeVisualisation).GetField("_cursorManager", Private).SetValue(visualisation, cursor);
			typeof(EnvironmentAttributeVisualisation).GetField("_buildLogic", Private).SetValue(visualisation, new BuildLogic());
			try
			{
				typeof(EnvironmentAttributeVisualisation).GetMethod("OnCursorHover", Private).Invoke(visualisation, new object[] { new JALTETOR.BuildEvents.Cursor.Hover { Selected = item } });
				Assert.False(cursor.Instructions.IconIndicators.ContainsKey(typeof(RoomPrestigeIconCursorInstructionsPanelIndicator)));
			}
			finally
			{
				Object.Destroy(cursor.gameObject);
			}
		}
	}
}
