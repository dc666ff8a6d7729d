using System.Reflection;
using I2.Loc;
using JALTETOR;
using UnityEngine;
using Xunit;

namespace Security.Tests.UI
{
	/// <summary>
	/// Deleting a custom room template from its list entry asks under the name of that template.
	/// </summary>
	[Collection("Localisation")]
	public class HubMenuListRoomTemplateUITests
	{
		[Fact]
		public void TheDeletePromptNamesEachTemplateTheEntryDeletes()
		{
			var source = new LanguageSourceData();
			source.AddLanguage("English", "en");
			source.AddTerm("MenuRoom/RoomDeletePromptBody").SetTranslation(0, "Delete %room_name%?");
			LocalizationManager.Sources.Add(source);
			var ui = new GameObject("UIManager").AddComponent<UIManager>();
			var entry = new GameObject("HubMenuListRoomTemplateUI").AddComponent<HubMenuListRoomTemplateUI>();
			try
			{
				// Set by the entry's prefab in the game.
				var prompt = new MessagePopupDefinition();
				typeof(HubMenuListRoomTemplateUI).GetField("_deletePromptDefinition", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(entry, prompt);

				entry.OnDeleteTemplateSelected(new RoomTemplate { Data = { Name = "Lab" } });
				Assert.Equal("Delete Lab?", prompt.bodyText);
				entry.OnDeleteTemplateSelected(new RoomTemplate { Data = { Name = "Library" } });
				Assert.Equal("Delete Library?", prompt.bodyText);
			}
			finally
			{
				Object.Destroy(entry.gameObject);
				Object.Destroy(ui.gameObject);
				LocalizationManager.Sources.Remove(source);
			}
		}
	}
}
