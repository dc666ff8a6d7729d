/*
 * Checks that a qualification list row loads its icon through Addressables and shows it. The test
 * registers an in-memory locator under a fresh key whose one location carries a made sprite as its
 * data. It points the qualification's flat icon reference at that key and expects SetData to put
 * that same sprite on the row's image.
 */
using System;
using System.Reflection;
using JALTETOR;
using TMPro;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.AddressableAssets.ResourceLocators;
using UnityEngine.ResourceManagement.ResourceLocations;
using UnityEngine.UI;
using Xunit;

namespace Security.Tests.Game
{
	/// <summary>A row of the qualification list shows the icon of the qualification it is set to.</summary>
	public class TrainingMenu_QualificationSelection_ItemTests
	{
		[Fact]
		public void ARowShowsItsQualificationsIcon()
		{
			var root = new GameObject("Item");
			var item = root.AddComponent<TrainingMenu_QualificationSelection_Item>();
			var icon = root.AddComponent<Image>();
			void Set(string name, object value) => typeof(TrainingMenu_QualificationSelection_Item).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(item, value);
			Set("_icon", icon);
			Set("_textName", root.AddComponent<TextMeshProUGUI>());
			Set("_rootLearned", new GameObject("Learned").transform);
			Set("_rootLocked", new GameObject("Locked").transform);
			Set("_rootMissing", new GameObject("Missing").transform);
			try
			{
				// A 4 by 4 texture is enough here, since only the sprite's identity is checked.
				var sprite = Sprite.Create(new Texture2D(4, 4), new Rect(0, 0, 4, 4), Vector2.zero);
				// A new GUID key keeps this locator from matching any other registered key.
				string key = Guid.NewGuid().ToString("N");
				var catalog = new ResourceLocationMap(key);
				catalog.Add(key, new ResourceLocationBase(key, key, "Test", typeof(Sprite)) { Data = sprite });
				Addressables.AddResourceLocator(catalog);
				var qualification = ScriptableObject.CreateInstance<QualificationDefinition>();
				qualification.IconFlatReference = new AssetReferenceAtlasedSprite(key);

				item.SetData(new TrainingData { Qualification = qualification });
				Assert.Same(sprite, icon.sprite);
			}
			finally
			{
				item.Reset();
				UnityEngine.Object.Destroy(root);
			}
		}
	}
}
