using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// The room being built as placed so far: its cells and what they hold, its size, value and
	/// capacity, and the reasons it can't be finished yet.
	/// </summary>
	public class BuildRoomInstance
	{
		private readonly Dictionary<Vector2Int, InteractiveGridObject> _gridContents = new Dictionary<Vector2Int, InteractiveGridObject>();

		private readonly HashSet<Vector2Int> _buildRoomCells = new HashSet<Vector2Int>();

		public RoomDefinition Definition;

		public string RoomName;

		public string IconPath;

		public Vector3Int CurrentDimensions;

		public int CurrentValue;

		public int MaxCapacity;

		public bool HasFinalisedBuild;

		public bool IsLargerThanMinSize;

		public List<CellAreaBound> CellInBuildInvalidations = new List<CellAreaBound>();

		public List<GameItemInstance> GridItems = new List<GameItemInstance>();

		public string GetFilteredRoomName() => RoomName ?? string.Empty;

		public void SetGridContents(int x, int y, InteractiveGridObject contents) => _gridContents[new Vector2Int(x, y)] = contents;

		public InteractiveGridObject GetGridContents(int x, int y)
		{
			return _gridContents.TryGetValue(new Vector2Int(x, y), out InteractiveGridObject contents) ? contents : null;
		}

		public void AddBuildRoomCell(int x, int y) => _buildRoomCells.Add(new Vector2Int(x, y));

		public bool HasBuildRoomCell(int x, int y) => _buildRoomCells.Contains(new Vector2Int(x, y));

		/// <summary>
		/// An item fits a cell of the room that holds nothing yet.
		/// </summary>
		public bool CanPlaceItem(string itemName, int x, int y, int floor)
		{
			return HasBuildRoomCell(x, y) && GetGridContents(x, y) == null;
		}

		/// <summary>
		/// A new item of the named kind, not yet placed.
		/// </summary>
		public GameItemInstance CreateItem(string itemName)
		{
			GameItemDefinition definition = ScriptableObject.CreateInstance<GameItemDefinition>();
			definition.Name = itemName;
			return new GameItemInstance(definition, null, Vector3.zero, 0f, false, null, false);
		}
	}
}
