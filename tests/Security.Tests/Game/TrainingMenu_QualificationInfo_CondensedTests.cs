/*
 * Checks the condensed qualification panel's fee, time and locked message against courses built in
 * memory. Build fills each private field by reflection, puts each part under a row of its own, and
 * returns the locked message's root. Each test then calls Set and reads back text or active state.
 */
using System;
using System.Reflection;
using BELLENO.Core.UI;
using JALTETOR;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Security.Tests.Game
{
	/// <summary>The condensed qualification panel shows only the reasons, time and fee of the course it was last set to.</summary>
	public class TrainingMenu_QualificationInfo_CondensedTests
	{
		/// <summary>Every serialized part of the panel gets an object of its own under a row of its own.</summary>
		private static TrainingMenu_QualificationInfo_Condensed Build(GameObject root, out Transform locked)
		{
			var panel = root.AddComponent<TrainingMenu_QualificationInfo_Condensed>();
			locked = null;
			foreach (FieldInfo field in typeof(TrainingMenu_QualificationInfo_Condensed).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
			{
				// Each part gets a row of its own, so a test can see whether the panel hid the row
				// through the part's parent.
				var row = new GameObject(field.Name + "Row");
				row.transform.SetParent(root.transform);
				var part = new GameObject(field.Name);
				part.transform.SetParent(row.transform);
				// Text, transform and other component fields get a matching object; any other
				// field type gets null here, and Message is filled below.
				object value = field.FieldType == typeof(TMP_Text) ? part.AddComponent<TextMeshProUGUI>()
					: field.FieldType == typeof(Transform) ? part.transform
					: typeof(Component).IsAssignableFrom(field.FieldType) ? part.AddComponent(field.FieldType)
					: null;
				// Message is matched by its type name, and its Root, Icon and Text fields are
				// filled on a new instance.
				if (field.FieldType.Name == "Message")
				{
					value = Activator.CreateInstance(field.FieldType);
					field.FieldType.GetField("Root").SetValue(value, part.transform);
					field.FieldType.GetField("Icon").SetValue(value, part.AddComponent<Image>());
					field.FieldType.GetField("Text").SetValue(value, part.AddComponent<TextMeshProUGUI>());
					if (field.Name == "_messageLocked")
						locked = part.transform;
				}
				if (value != null)
					field.SetValue(panel, value);
			}
			panel.Visible = true;
			return panel;
		}

		private static string Text(TrainingMenu_QualificationInfo_Condensed panel, string field) =>
			((TMP_Text)typeof(TrainingMenu_QualificationInfo_Condensed).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel)).text;

		[Fact]
		public void AnAvailableCourseShowsItsTimeAndFee()
		{
			var root = new GameObject("Panel");
			var panel = Build(root, out _);
			try
			{
				var path = ScriptableObject.CreateInstance<StaffTrainingDefinition>();
				path.StudyCost = 1500;
				var course = ScriptableObject.CreateInstance<QualificationDefinition>();
				course.Level = 1;
				course.StaffTraining = new[] { path };

				panel.Set(new StaffInstance(), course);
				// A StudyCost of 1500 on the course's only training path is expected to show as
				// $1,500.
				Assert.Equal("$1,500", Text(panel, "_textTrainingFee"));
				Assert.Equal(QualificationDefinition.EstimatedTimeTrainingDays + "d", Text(panel, "_textEstimatedTime"));
			}
			finally
			{
				UnityEngine.Object.Destroy(root);
			}
		}

		[Fact]
		public void ACourseTheStaffAlreadyReachesIsLockedWhetherOrNotTheMaxLevelLabelShows()
		{
			var root = new GameObject("Panel");
			var panel = Build(root, out _);
			try
			{
				TMP_Text Part(string field) => (TMP_Text)typeof(TrainingMenu_QualificationInfo_Condensed).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel);
				// The max-level label is hidden first, so the lock must not depend on that label
				// being shown.
				Part("_textMaxLevelReached").gameObject.SetActive(false);

				panel.Set(new StaffInstance(), ScriptableObject.CreateInstance<QualificationDefinition>());
				// A hidden time row, which is the text's parent, marks the course as locked.
				Assert.False(Part("_textEstimatedTime").transform.parent.gameObject.activeSelf);
			}
			finally
			{
				UnityEngine.Object.Destroy(root);
			}
		}

		[Fact]
		public void ALockedMessageGoesOnceAnAvailableCourseIsSet()
		{
			var root = new GameObject("Panel");
			var panel = Build(root, out Transform locked);
			try
			{
				var staff = new StaffInstance();
				var lockedCourse = ScriptableObject.CreateInstance<QualificationDefinition>();
				// A level requirement of 4 is expected to lock this course for a new staff member,
				// while the second course keeps its defaults and is open.
				lockedCourse.LevelReq = 4;
				var openCourse = ScriptableObject.CreateInstance<QualificationDefinition>();

				panel.Set(staff, lockedCourse);
				Assert.True(locked.gameObject.activeSelf);
				panel.Set(staff, openCourse);
				// Setting an open course after a locked one must turn the lock message back off.
				Assert.False(locked.gameObject.activeSelf);
			}
			finally
			{
				UnityEngine.Object.Destroy(root);
			}
		}
	}
}
