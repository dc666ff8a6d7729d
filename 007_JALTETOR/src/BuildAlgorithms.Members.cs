using BELLENO.Core.Grid;
using UnityEngine;

namespace JALTETOR;

public static partial class BuildAlgorithms
{
	/// <summary>
	/// Finds the wall of the area nearest the position within the radius (and nearer than
	/// closestDistance); with onlyOnSameAxis the wall must face along the preferred direction's
	/// axis, and a wall facing the preferred direction wins a tie.
	/// </summary>
	private static bool GetClosestWallInFloorArea(FloorAreaInstance floorArea, Vector3 worldPosition, float radius, bool onlyOnSameAxis, ref float closestDistance, ref WallCoord result, GridDirection preferredDirection)
	{
		if (floorArea == null || floorArea.wallsResource == null || floorArea.wallsResource.Coords == null)
			return false;
		GridCoord.Direction preferred = floorArea.DirToCellEdgeSideFirstGen(preferredDirection);
		bool found = false;
		foreach (WallCoord wall in floorArea.wallsResource.Coords)
		{
			if (onlyOnSameAxis && preferred != GridCoord.Direction.None && wall.coords.direction.HasHorizontalDirection() != preferred.HasHorizontalDirection())
				continue;
			Vector3 wallPosition = floorArea.transform.TransformPoint(floorArea.FloorAreaCellToFloorAreaPosition(new Unity.Mathematics.float2(wall.coords.X, wall.coords.Y)) + GetWallDirectionEdgeCentrePositionOffset(wall.coords.direction));
			float distance = Vector3.Distance(wallPosition, worldPosition);
			if (distance > radius)
				continue;
			if (distance < closestDistance || (distance == closestDistance && wall.coords.direction == preferred))
			{
				closestDistance = distance;
				result = wall;
				found = true;
			}
		}
		return found;
	}

	/// <summary>
	/// The offset from a cell's centre to the middle of its edge in the direction: half a cell.
	/// </summary>
	private static Vector3 GetWallDirectionEdgeCentrePositionOffset(GridCoord.Direction direction)
	{
		switch (direction)
		{
			case GridCoord.Direction.PosY: return new Vector3(0f, 0f, 0.5f);
			case GridCoord.Direction.PosX: return new Vector3(0.5f, 0f, 0f);
			case GridCoord.Direction.NegY: return new Vector3(0f, 0f, -0.5f);
			case GridCoord.Direction.NegX: return new Vector3(-0.5f, 0f, 0f);
			default: return Vector3.zero;
		}
	}

	private static Vector3 GetWallDirectionEdgeCentrePositionOffset(GridDirection direction)
	{
		return GetWallDirectionEdgeCentrePositionOffset(direction == GridDirection.Max ? GridCoord.Direction.None : (GridCoord.Direction)(int)direction);
	}
}
