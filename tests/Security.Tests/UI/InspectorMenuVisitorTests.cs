using System.Reflection;
using JALTETOR;
using UnityEngine;
using Xunit;

namespace Security.Tests.UI
{
	/// <summary>
	/// The visitor page's frame update, with no visitor inspected, hides its level and progress panels.
	/// </summary>
	public class InspectorMenuVisitorTests
	{
		[Fact]
		public void AnOpenPageWithNoVisitorHidesItsPanels()
		{
			var page = new GameObject("InspectorMenuVisitor");
			try
			{
				var menu = page.AddComponent<InspectorMenuVisitor>();
				var panels = new GameObject[3];
				string[] fields = { "_lvlGameObject", "_progressHeaderGameObject", "_progressBarGameObject" };
				for (int i = 0; i < panels.Length; i++)
				{
					// Set by the page's prefab in the game.
					panels[i] = new GameObject(fields[i]);
					panels[i].transform.SetParent(page.transform);
					typeof(InspectorMenuVisitor).GetField(fields[i], BindingFlags.Instance | BindingFlags.NonPublic).SetValue(menu, panels[i]);
				}
				menu.OpenMenu();

				// The engine's call of each frame.
				typeof(InspectorMenuVisitor).GetMethod("Update", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(menu, null);
				Assert.All(panels, panel => Assert.False(panel.activeSelf));
			}
			finally
			{
				Object.Destroy(page);
			}
		}
	}
}
