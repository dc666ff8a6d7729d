using BELLENO.Core.Grid;
using BELLENO.Core.Utils;

namespace JALTETOR;

/// <summary>
/// Grid bookkeeping for building: which cells items occupy, and whether bounds lie within a grid.
/// </summary>
public static class BuildService
{
	public static bool IsWithinBounds(GridBounds bounds, GridData grid) =>
		grid != null && grid.Bounds.IsInBounds(bounds.Min) && grid.Bounds.IsInBounds(bounds.Max);

	/// <summary>
	/// Marks the cells of the items (and, when asked, of their child items) occupied or free on the grid.
	/// </summary>
	public static void ChangeGridOccupiedState(BELLENOList<GameItemInstance> items, GridData grid, bool occupied, bool includeChildItems)
	{
		if (items == null || grid == null)
			return;
		foreach (GameItemInstance item in items)
		{
			GridBounds bounds = GridData.BoundsToCoords(item.Bounds);
			for (int x = bounds.Min.X; x < bounds.Max.X; x++)
			{
				for (int y = bounds.Min.Y; y < bounds.Max.Y; y++)
				{
					if (occupied)
						grid.OccupiedCells.Add(new GridCoord(x, y));
					else
						grid.OccupiedCells.Remove(new GridCoord(x, y));
				}
			}
			if (includeChildItems)
				ChangeGridOccupiedState(item.ItemList, grid, occupied, true);
		}
	}

	/// <summary>
	/// Forgets the item-map bounds the item was added with.
	/// </summary>
	public static void ClearBounds(GameItemInstance item)
	{
		item.AddedToItemMapBounds?.Clear();
		item.AddedToItemMap = false;
	}
}
