using System.Collections.Generic;
using BELLENO.Core.Grid;
using UnityEngine;

namespace JALTETOR;

/// <summary>
/// A build grid: the cells it covers and those its items occupy; converts world space and item bounds to cells.
/// </summary>
public class GridData
{
	public GridBounds Bounds { get; }

	public HashSet<GridCoord> OccupiedCells { get; } = new HashSet<GridCoord>();

	public GridData(GridBounds bounds)
	{
		Bounds = bounds;
	}

	public static GridCoord WorldSpaceToGridSpace(Vector3 worldPosition) =>
		new GridCoord(Mathf.FloorToInt(worldPosition.x), Mathf.FloorToInt(worldPosition.z));

	/// <summary>
	/// The one-cell bounds of the given cell.
	/// </summary>
	public static GridBounds GetGridBoundsAt(GridCoord coord) => new GridBounds(coord.X, coord.Y, coord.X + 1, coord.Y + 1);

	/// <summary>
	/// The cells an item's combined bounds cover.
	/// </summary>
	public static GridBounds BoundsToCoords(GameItemBounds bounds)
	{
		Vector3 min = bounds.Min;
		Vector3 max = bounds.Max;
		return new GridBounds(Mathf.FloorToInt(min.x), Mathf.FloorToInt(min.z), Mathf.CeilToInt(max.x), Mathf.CeilToInt(max.z));
	}
}
