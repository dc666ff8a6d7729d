/*
 * Tests a room template's list entry: its delete prompt and its cost label. The prompt test
 * registers an English localisation source whose term carries a %room_name% parameter, adds a
 * UIManager, and then deletes two templates in a row. It expects the shared prompt definition's
 * body to be rebuilt with each name, and removes the source afterwards so that other localisation
 * tests don't see it.
 */
using System.Reflection;
using I2.Loc;
using JALTETOR;
using UnityEngine;
using Xunit;

namespace Security.Tests.UI
{
	/// <summary>
	/// A room template's list entry shows the template's cost, and deleting a custom template from it
	/// asks under the name of that template.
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
				// A second delete must replace the first name rather than keep the earlier body.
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

		[Fact]
		public void AnEntryShowsTheCostOfItsTemplate()
		{
			var page = new GameObject("HubMenuListRoomTemplateUI");
			// The object stays inactive while the fields are filled, so the entry wakes only once
			// every part is set.
			page.SetActive(false);
			var entry = page.AddComponent<HubMenuListRoomTemplateUI>();
			try
			{
				// Set by the entry's prefab in the game, before the entry wakes.
				foreach (FieldInfo field in typeof(HubMenuListRoomTemplateUI).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
				{
					// GameObject, text and component fields get new objects, array fields get
					// empty arrays, and other field types stay at their defaults.
					if (field.FieldType == typeof(GameObject))
						field.SetValue(entry, new GameObject(field.Name));
					else if (field.FieldType == typeof(TMPro.TMP_Text))
						field.SetValue(entry, new GameObject(field.Name).AddComponent<TMPro.TextMeshProUGUI>());
					else if (typeof(Component).IsAssignableFrom(field.FieldType))
						field.SetValue(entry, new GameObject(field.Name).AddComponent(field.FieldType));
					else if (field.FieldType.IsArray)
						field.SetValue(entry, System.Array.CreateInstance(field.FieldType.GetElementType(), 0));
				}

				page.SetActive(true);
				// A cost of 1500 is expected to read $1,500.
				entry.SetData(new RoomsMenu.RoomTemplateData { name = "Lab", cost = 1500, currencyType = new UnityEngine.AddressableAssets.AssetReferenceAtlasedSprite(), isAffordable = true });
				var costText = (TMPro.TMP_Text)typeof(HubMenuListRoomTemplateUI).GetField("CostText", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(entry);
				Assert.Equal("$1,500", costText.text);
			}
			finally
			{
				Object.Destroy(entry.gameObject);
			}
		}
	}
}
