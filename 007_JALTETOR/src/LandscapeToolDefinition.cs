/*
 * Describes one landscaping tool as a serialisable asset: its ID, cost, icon, kind, area mask,
 * placement flags, list and level filters, and the function definitions that make up its
 * behaviour. It implements the filtering and sorting item interfaces, so tool lists can filter and
 * sort it.
 */
using BELLENO.Core.Localisation;
using System;
using System.Collections.Generic;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
	public partial class LandscapeToolDefinition : ScriptableObjectWithID, IFilterableItem, ISortableItem
	{
		public enum Type
		{
			Terrain,
			LandscapeObject
		}

		public int ToolID;

		public string Name;

		public int Cost;

		public AssetReferenceT<Sprite> Icon;

		public Type ToolType;

		[SerializeField]
		public int _areaMask;

		public bool RequiresStraightEdgedNeighbors;

		public bool HasNoTerrain;

		public List<ItemsListFilterBase> ListFilters;

		public ItemLevelFilter[] LevelFilters;

		/// <summary>
		/// SerializeReference keeps each element's concrete subclass, so the pavement, terrain and
		/// terrain-blend function fields survive serialisation.
		/// </summary>
		[SerializeReference]
		public List<LandscapeToolFunctionDefinition> Functions;

		[NonSerialized]
		public LandscapeCellAttributeMap.Attributes Attributes;

		/// <summary>
		/// The tool's Name is its localisation key.
		/// </summary>
		public LocalisedString NameToFilter => new LocalisedString(Name);

		public List<ItemsListFilterBase> GetFilters() => ListFilters;

		public ItemLevelFilter[] GetLevelFilters() => LevelFilters;
	}
}
