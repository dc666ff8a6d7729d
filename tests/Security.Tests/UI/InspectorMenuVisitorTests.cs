/*
 * Drives the visitor inspector page by hand. The first test opens the page with no visitor and
 * calls its private Update through reflection, as the engine would each frame, and expects the
 * level, progress header and progress bar panels to be hidden. The second test inspects a visitor
 * built from an empty definition and expects the evaluation header, which has an active child, to
 * stay shown.
 */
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
				// The three panels line up by index with the three field names below.
				var panels = new GameObject[3];
				string[] fields = { "_lvlGameObject", "_progressHeaderGameObject", "_progressBarGameObject" };
				for (int i = 0; i < panels.Length; i++)
				{
					// Set by the page's prefab in the game.
					panels[i] = new GameObject(fields[i]);
					// Each panel is a child of the page, so destroying the page removes the panels
					// too.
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

		[Fact]
		public void InspectingAVisitorKeepsAHeaderWithAnActiveChildShown()
		{
			var page = new GameObject("InspectorMenuVisitor");
			try
			{
				var menu = page.AddComponent<InspectorMenuVisitor>();
				var header = new GameObject("_evaluationHeaderGameObject");
				header.transform.SetParent(page.transform);
				// This active child under the header is the case in which the header must stay
				// shown.
				new GameObject("Title").transform.SetParent(header.transform);
				// Set by the page's prefab in the game.
				var fields = new System.Collections.Generic.Dictionary<string, object>
				{
					{ "_textName", page.AddComponent<TMPro.TextMeshProUGUI>() },
					{ "_characterTitle", page.AddComponent<TMPro.TextMeshProUGUI>() },
					{ "_description", page.AddComponent<TMPro.TextMeshProUGUI>() },
					{ "_photoUI", page.AddComponent<StaffPhotoUI>() },
					{ "_evaluationHeaderGameObject", header },
					{ "_progressHeaderGameObject", new GameObject("_progressHeaderGameObject") },
					{ "_progressBarGameObject", new GameObject("_progressBarGameObject") },
					{ "_lvlGameObject", new GameObject("_lvlGameObject") },
				};
				foreach (var field in fields)
					typeof(InspectorMenuVisitor).GetField(field.Key, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(menu, field.Value);

				// The visitor's definition is a fresh in-memory asset, so Inspect sees only
				// default values.
				menu.Inspect(new VisitorInstance { Definition = ScriptableObject.CreateInstance<VisitorDefinition>() });
				Assert.True(header.activeSelf);
			}
			finally
			{
				Object.Destroy(page);
			}
		}
	}
}
