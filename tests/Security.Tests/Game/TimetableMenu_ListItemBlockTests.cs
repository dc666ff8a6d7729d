/*
 * Builds an inactive timetable cell, fills its private parts by reflection, and checks that a
 * click on its button passes the period given to Set on to OnSelected. The cell stays inactive
 * until every part is set, so the component does not wake with empty fields.
 */
using System.Reflection;
using BELLENO.Core.UI;
using JALTETOR;
using UnityEngine;
using Xunit;

namespace Security.Tests.Game
{
	/// <summary>Clicking a timetable cell reports the period the cell was set to.</summary>
	public class TimetableMenu_ListItemBlockTests
	{
		[Fact]
		public void ClickingACellReportsItsPeriod()
		{
			var menu = new GameObject("Timetable").AddComponent<TimetableMenu>();
			var root = new GameObject("Cell");
			root.SetActive(false);
			var block = root.AddComponent<TimetableMenu_ListItemBlock>();
			try
			{
				var button = new GameObject("Button").AddComponent<UIButton>();
				void Set(string name, object value) => typeof(TimetableMenu_ListItemBlock).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(block, value);
				Set("_button", button);
				Set("_rootEmpty", new GameObject("Empty").transform);
				Set("_rootBlock", new GameObject("Block").transform);
				Set("_rootWarning", new GameObject("Warning").transform);
				root.SetActive(true);
				// -1 differs from the period set, so a click that reports nothing fails the check.
				int selected = -1;
				block.OnSelected = period => selected = period;

				block.Set(null, null, 3, 0, true);
				button.onClick.Invoke();
				Assert.Equal(3, selected);
			}
			finally
			{
				Object.Destroy(root);
				Object.Destroy(menu.gameObject);
			}
		}
	}
}
