using System.Collections.Generic;
using BELLENO.Core.Grid;
using UnityEngine;

namespace JALTETOR.DigSites
{
	/// <summary>
	/// Working state for placing discoverable items on one room's floor area; holds only data for a
	/// single generation pass.
	/// </summary>
	public class DigSiteDiscoveriesDataGenerator
	{
		public readonly DigSiteDiscoveriesRoomManager DiscoveriesRoomMgr;

		public readonly DigSiteDiscoveriesManagerConfig Config;

		public readonly RoomInstance Room;

		public readonly FloorAreaInstance FloorArea;

		/// <summary>
		/// Seed for _random, so the same seed reproduces the same placement.
		/// </summary>
		public readonly int RandomSeed;

		public GenerationState State;

		public int NumReqdItems;

		/// <summary>
		/// Tracks which floor tiles are already taken, so later placements can skip occupied tiles.
		/// </summary>
		public GridArray<TileData> TilesAllocated;

		public List<DigSiteDiscoverableConfig> AllCandidateItemConfigs;

		// items selected from the  config's CandidateItems
		// In some cases there is not sufficient space for all the items in the CandidateItems collection
		public List<DigSiteDiscoverableConfig> SelectedCandidateItemConfigs;

		// lookup holding extra derived data for items in the SelectedCandidateItemConfigs list
		public Dictionary<DigSiteDiscoverableConfig, ConfigItemDerivedData> ConfigItemDerivedData;

		// extra data related to the items selected for generating
		public List<SpawnInfoItem> SpawnInfoItems;

		// count of SpawnInfoItems where successful location has been found
		public int NumValidSpawnInfoItems;

		private System.Random _random;

		/// <summary>
		/// Grid origin of TilesAllocated relative to the floor area, used to translate between the
		/// two coordinate spaces.
		/// </summary>
		private GridCoord _tilesAllocatedFloorAreaAnchor;

		private static readonly int[,] _facePointIndexes;

		private static Color _clrFree;

		private static Color _clrItem;

		private static Color _clrItemExist;

		private static Color _clrMargin;

		private static Color _clrSurround;
	}
}
