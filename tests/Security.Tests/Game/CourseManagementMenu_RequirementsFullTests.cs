/*
 * Builds a requirements panel on an inactive object, sets its private fields by reflection, and
 * puts two teacher row widgets under the teachers root. It calls Set with two teachers, then one,
 * then two again. The second row must be hidden while one teacher is listed and shown again with
 * two.
 */
using System.Collections.Generic;
using System.Reflection;
using BELLENO.Core.Localisation;
using BELLENO.Core.UI;
using JALTETOR;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.UI;
using Xunit;

namespace Security.Tests.Game
{
	/// <summary>The full requirements panel shows one row per group of its last Set and no rows of an earlier, longer one.</summary>
	public class CourseManagementMenu_RequirementsFullTests
	{
		[Fact]
		public void AShorterSetHidesTheRowsLeftOverAndALongerOneShowsThemAgain()
		{
			var gameObject = new GameObject("Requirements");
			gameObject.SetActive(false);
			var panel = gameObject.AddComponent<CourseManagementMenu_RequirementsFull>();
			// Writes a private field of the panel by name.
			void Set(string name, object value) => typeof(CourseManagementMenu_RequirementsFull).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(panel, value);
			var teachersRoot = new GameObject("Teachers").transform;
			var rows = new GameObject[2];
			// Two rows are pre-built under the teachers root, each with its icon image, for the
			// panel to show or hide.
			for (int i = 0; i < rows.Length; i++)
			{
				rows[i] = new GameObject("Row" + i);
				rows[i].transform.SetParent(teachersRoot);
				var row = rows[i].AddComponent<WidgetCourseRequirement>();
				typeof(WidgetCourseRequirement).GetField("_imageIcon", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(row, rows[i].AddComponent<Image>());
			}
			Set("_buttonClose", gameObject.AddComponent<UIButton>());
			Set("_imageCostHeader", gameObject.AddComponent<Image>());
			Set("_textCost", gameObject.AddComponent<WidgetTextAndMoney>());
			Set("_focusRooms", new GameObject("Rooms").AddComponent<UINavigationFocus>());
			Set("_focusTeachers", new GameObject("TeacherFocus").AddComponent<UINavigationFocus>());
			Set("_locName", new LocalisedString());
			Set("_rootRooms", new GameObject("RoomsRoot").transform);
			Set("_rootTeachers", teachersRoot);
			try
			{
				gameObject.SetActive(true);
				// Each teacher gets a profession of its own, with an icon reference built from a
				// new GUID, so the two teachers share no profession.
				StaffInstance Teacher()
				{
					var profession = ScriptableObject.CreateInstance<QualificationDefinition>();
					profession.IconFlatReference = new AssetReferenceAtlasedSprite(System.Guid.NewGuid().ToString("N"));
					return new StaffInstance { Config = new StaffConfig { Profession = profession } };
				}
				StaffInstance lecturer = Teacher(), coach = Teacher();

				// The first Set shows both rows.
				panel.Set(new List<StaffInstance> { lecturer, coach }, new List<RoomInstance>(), 0);
				// A shorter Set must leave row 0 active and make row 1 inactive.
				panel.Set(new List<StaffInstance> { lecturer }, new List<RoomInstance>(), 0);
				Assert.True(rows[0].activeSelf);
				Assert.False(rows[1].activeSelf);
				// A longer Set must make row 1 active again.
				panel.Set(new List<StaffInstance> { lecturer, coach }, new List<RoomInstance>(), 0);
				Assert.True(rows[1].activeSelf);
			}
			finally
			{
				// The teachers root was made apart from the panel's object, so it is destroyed
				// separately.
				Object.Destroy(gameObject);
				Object.Destroy(teachersRoot.gameObject);
			}
		}
	}
}
