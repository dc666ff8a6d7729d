/*
 * Checks that the campaign inspector marks a requirement as met when the room meets it. Every
 * private text, transform and component field gets a fresh object. Then the requirement widgets
 * are replaced with an array holding only the test's widget, so its state can be read back.
 */
using System.Reflection;
using JALTETOR;
using TMPro;
using UnityEngine;
using Xunit;

namespace Security.Tests.UI
{
	/// <summary>The campaign inspector shows whether the room meets each of the campaign's requirements.</summary>
	public class MarketingCampaignInspectorTests
	{
		[Fact]
		public void ARequirementTheRoomMeetsShowsAsMet()
		{
			var root = new GameObject("Inspector");
			var inspector = root.AddComponent<MarketingCampaignInspector>();
			var widget = new GameObject("Requirement").AddComponent<WidgetCourseRequirement>();
			foreach (FieldInfo field in typeof(MarketingCampaignInspector).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
			{
				var part = new GameObject(field.Name);
				if (field.FieldType == typeof(TMP_Text))
					field.SetValue(inspector, part.AddComponent<TextMeshProUGUI>());
				else if (field.FieldType == typeof(Transform))
					field.SetValue(inspector, part.transform);
				else if (typeof(Component).IsAssignableFrom(field.FieldType))
					field.SetValue(inspector, part.AddComponent(field.FieldType));
			}
			// This is set after the loop, so the test's own widget is the one the inspector fills.
			typeof(MarketingCampaignInspector).GetField("_requirements", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(inspector, new[] { widget });
			try
			{
				var campaign = ScriptableObject.CreateInstance<MarketingUniversityRatingDefinition>();
				// A requirement with a count of zero is expected to be met by an empty new room.
				campaign.Requirements.Add(new CourseRequirement { Count = 0 });

				inspector.Set(campaign, new RoomInstance());
				Assert.Equal(CourseRequirementState.Met, widget.State);
			}
			finally
			{
				Object.Destroy(root);
				Object.Destroy(widget.gameObject);
			}
		}
	}
}
