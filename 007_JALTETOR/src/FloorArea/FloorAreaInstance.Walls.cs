using BELLENO.Core.Grid;
using Unity.Mathematics;
using UnityEngine;

namespace JALTETOR;

/// <summary>
/// The area's walls and the bounds of its wall cells, and the conversions from local positions
/// to tiles that the build tools use.
/// </summary>
public partial class FloorAreaInstance
{
	public WallArray wallsResource;

	/// <summary>
	/// The cells the walls enclose, and the same grown by the raised wall edge; null before the
	/// walls are computed.
	/// </summary>
	public GridBounds? wallLocalBoundsResource;

	public GridBounds? wallLocalBoundsRaisedResource;

	/// <summary>
	/// The cell position, in cells, of a local position.
	/// </summary>
	public float2 FloorAreaLocalToCellFirstGen(Vector3 local) => new float2(local.x / cellSize, local.z / cellSize) + CellsOffsetFractional;

	public TileCoords FloorAreaLocalToTile(float2 cell) => new TileCoords((int)math.floor(cell.x), (int)math.floor(cell.y));

	/// <summary>
	/// Whether the cell lies inside the walled cells at least invalidPerimeter cells from their edge.
	/// </summary>
	public bool IsCellValidGrid(GridCoord cell, int invalidPerimeter)
	{
		if (!wallLocalBoundsResource.HasValue)
			return false;
		GridBounds bounds = wallLocalBoundsResource.Value;
		return cell.X >= bounds.Min.X + invalidPerimeter && cell.X <= bounds.Max.X - invalidPerimeter
			&& cell.Y >= bounds.Min.Y + invalidPerimeter && cell.Y <= bounds.Max.Y - invalidPerimeter;
	}

	/// <summary>
	/// Whether the cell is a valid cell of the area, and whether a wall stands on it.
	/// </summary>
	public (bool IsValid, bool HasWall) IsCellValidGridWallFirstGen(GridCoord cell)
	{
		bool hasWall = false;
		if (wallsResource != null && wallsResource.Coords != null)
			foreach (WallCoord wall in wallsResource.Coords)
				if (wall.coords == cell)
					hasWall = true;
		return (IsCellValidGrid(cell, 0), hasWall);
	}

	/// <summary>
	/// The cell edge an item facing the direction stands against; the numbering is shared with
	/// GridDirection.
	/// </summary>
	public GridCoord.Direction DirToCellEdgeSideFirstGen(GridDirection direction)
	{
		return direction == GridDirection.Max ? GridCoord.Direction.None : (GridCoord.Direction)(int)direction;
	}
}
