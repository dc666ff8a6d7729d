/*
 * Holds the serialized data of one game item variation as a scriptable asset with an ID: the item
 * it belongs to, addressable visuals, menu icons as sprites or atlas references, a season number
 * and replacement and random flags.
 */
using System;
using BELLENO.Core.Serialisation;
using BELLENO.Core.Utils;
using UnityEngine;
using BELLENO.Core.Logging;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
	public class GameItemVariationDefinition : ScriptableObjectWithID, IValidateData
	{
		public string ValidationText { get; set; }

		public LogLevel ValidationLevel { get; set; }

		public void ValidateDataInternal(bool withRuntimeLog, UnityEngine.Object asset)
		{
		}

		public int GameItem;

		public const string VALID_ITEM_RESOURCE_GROUP = "GameItemVariations";

		/// <summary>
		/// Read-only alias of the inherited ID, so callers can use either name.
		/// </summary>
		public long Id => ID;

		public ItemIdentity NameIdentity;

		public AssetReferenceT<GameObject> Visual;

		public AssetReferenceT<GameObject> ProceduralStretchableVisual;

		public AssetReferenceT<GameObject> ProceduralDecoratorVisual;

		public GameItemVariationType Variation;

		public int Group;

		public Sprite SwatchMenuIcon;

		public AssetReferenceAtlasedSprite SwatchMenuIconReference;

		public Sprite ItemsMenuIcon;

		public AssetReferenceAtlasedSprite ItemsMenuIconReference;

		public int SeasonID;

		public bool replacement;

		public bool allowRandom;

		public bool replaceCustomization;
	}
}
