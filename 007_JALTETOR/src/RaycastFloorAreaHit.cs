using BELLENO.Core.Grid;
using UnityEngine;

namespace JALTETOR;
/// <summary>
/// Result of a ray hit on a floor area, giving the point both in world space and in the area's own
/// space and grid.
/// </summary>
public struct RaycastFloorAreaHit
{
	// Fields
	public FloorAreaInstance Area; // 0x0
	public Vector3 WorldPosition; // 0x8
	public Vector3 LocalPosition; // 0x14
	public GridCoord GridCoord; // 0x20
	public GridCoord WorldGridCoord; // 0x28

	/// <summary>
	/// Whether the ray picked a cell or a vertex between cells.
	/// </summary>
	public RaycastType raycastType;

	public Vector3 normal;

	public bool isAdjacent;

	public Vector3 adjacentNormal;

	/// <summary>
	/// Per side, whether the adjacent cell lies off the grid.
	/// </summary>
	public Unity.Mathematics.bool4 adjacentOffGrid;

	/// <summary>
	/// The cell the ray picked, and the cell next to it that it points at.
	/// </summary>
	public RaycastCoords sourceCoords;

	public RaycastCoords adjacentCoords;

	public bool isOffRoadTarget;
}
