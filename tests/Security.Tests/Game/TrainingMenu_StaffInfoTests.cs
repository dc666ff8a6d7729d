/*
 * Checks that clicking the first training slot of a staff member whose one learned qualification
 * is finished shows the slot as selected and not as in progress. Every part the info panel reads
 * is set by reflection, including the photo's map graphic. Init gets callbacks that do nothing, so
 * only the slot markers are observed.
 */
using System.Reflection;
using BELLENO.Core.UI;
using JALTETOR;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Security.Tests.Game
{
	/// <summary>A clicked training slot shows as in progress only while its qualification is the one in training.</summary>
	public class TrainingMenu_StaffInfoTests
	{
		[Fact]
		public void ClickingAFinishedQualificationNotInTrainingShowsItSelected()
		{
			var root = new GameObject("StaffInfo");
			var info = root.AddComponent<TrainingMenu_StaffInfo>();
			try
			{
				// There are two slots, and each has its own selected and in-progress marker,
				// matched by index to the two buttons.
				var selected = new Transform[] { new GameObject("Selected0").transform, new GameObject("Selected1").transform };
				var inProgress = new Transform[] { new GameObject("InProgress0").transform, new GameObject("InProgress1").transform };
				var buttons = new UIButton[] { new GameObject("Slot0").AddComponent<UIButton>(), new GameObject("Slot1").AddComponent<UIButton>() };
				var photo = root.AddComponent<StaffPhotoUI>();
				typeof(StaffPhotoUI).GetField("_mapGraphic", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(photo, root.AddComponent<Image>());
				void Set(string name, object value) => typeof(TrainingMenu_StaffInfo).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(info, value);
				Set("_staffPhoto", photo);
				Set("_textName", new GameObject("Name").AddComponent<TextMeshProUGUI>());
				Set("_textTitle", new GameObject("Title").AddComponent<TextMeshProUGUI>());
				Set("_widgetRankStars", root.AddComponent<WidgetRankStars>());
				Set("_widgetQualifications", root.AddComponent<WidgetQualifications>());
				Set("_slotButtons", buttons);
				Set("_slotSelected", selected);
				Set("_slotSelectedInProgress", inProgress);
				var staff = new StaffInstance { Definition = ScriptableObject.CreateInstance<StaffDefinition>() };
				// Qualified set to true marks the qualification finished, and with no training
				// under way the slot should show as plainly selected.
				staff.LearnedQualifications.Items.Add(new QualificationInstance { Def = ScriptableObject.CreateInstance<QualificationDefinition>(), Qualified = true });
				info.Init(staff, _ => { }, () => { });

				buttons[0].onClick.Invoke();
				Assert.True(selected[0].gameObject.activeSelf);
				Assert.False(inProgress[0].gameObject.activeSelf);
			}
			finally
			{
				Object.Destroy(root);
			}
		}
	}
}
