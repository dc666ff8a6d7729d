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
	/// <summary>The condensed qualification panel shows only the reasons of the course it was last set to.</summary>
	public class TrainingMenu_QualificationInfo_CondensedTests
	{
		[Fact]
		public void ALockedMessageGoesOnceAnAvailableCourseIsSet()
		{
			var root = new GameObject("Panel");
			var panel = root.AddComponent<TrainingMenu_QualificationInfo_Condensed>();
			Transform locked = null;
			try
			{
				// Every serialized part gets an object of its own under a row of its own.
				foreach (FieldInfo field in typeof(TrainingMenu_QualificationInfo_Condensed).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
				{
					var row = new GameObject(field.Name + "Row");
					row.transform.SetParent(root.transform);
					var part = new GameObject(field.Name);
					part.transform.SetParent(row.transform);
					object value = field.FieldType == typeof(TMP_Text) ? part.AddComponent<TextMeshProUGUI>()
						: field.FieldType == typeof(Transform) ? part.transform
						: typeof(Component).IsAssignableFrom(field.FieldType) ? part.AddComponent(field.FieldType)
						: null;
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
				var staff = new StaffInstance();
				var lockedCourse = ScriptableObject.CreateInstance<QualificationDefinition>();
				lockedCourse.LevelReq = 4;
				var openCourse = ScriptableObject.CreateInstance<QualificationDefinition>();

				panel.Set(staff, lockedCourse);
				Assert.True(locked.gameObject.activeSelf);
				panel.Set(staff, openCourse);
				Assert.False(locked.gameObject.activeSelf);
			}
			finally
			{
				UnityEngine.Object.Destroy(root);
			}
		}
	}
}
