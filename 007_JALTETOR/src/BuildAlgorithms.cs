/*
 * Turns the current mouse position into hits on floor areas, plots and walls for building
 * placement. RaycastHighestTypeFloorArea collects the visible floor areas into a shared static
 * list and, in list order, runs GetRaycastWorldPositionOnFloorArea on each. That method gates a
 * physics raycast on the area's plot bounds. The world hit is mapped to tile coordinates, and an
 * area can be skipped when the cursor appears to sit over a neighbouring raised wall cell.
 * RaycastFloorArea and RaycastFloorAreaExplicit add type filtering, cell-size conversion and
 * perimeter checks on top of that path. The wall helpers map a position to a WallCoord and look it
 * up in the area's stored wall coordinates.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Unity.Collections;
using Unity.Entities;
using Unity.Mathematics;
using BELLENO.Core.Grid;
using BELLENO.Core.Logging;
using UnityEngine;

namespace JALTETOR;

public static partial class BuildAlgorithms
{
	/// <summary>
	/// Reused by every RaycastHighestTypeFloorArea call, so each call refills this one list rather
	/// than allocating a new one.
	/// </summary>
	private static List<FloorAreaInstance> _raycastHighestTypeFloorAreaFloorAreaCache = new List<FloorAreaInstance>();

	private static List<FloorAreaInstance> _getHighestFloorAreaAtWorldPositionFloorAreaCache = new List<FloorAreaInstance>();

	/// <summary>
	/// Picks the floor area under the mouse, then applies the type filter, cell-size conversion and
	/// perimeter test. On any rejection it returns false and leaves hit at default.
	/// </summary>
	public static bool RaycastFloorArea(Camera camera, CampusState campusState, out RaycastFloorAreaHit hit, FloorAreaInstance.Type filter = FloorAreaInstance.Type.None, float cellSize = 2f, int invalidPerimeter = 0)
	{
		hit = default;
		if (!RaycastHighestTypeFloorArea(camera, campusState, Input.mousePosition, out var highestHit))
		{
			return false;
		}
		// A filter of None accepts any area type. Any other filter rejects a hit on an area whose
		// type differs.
		if (!(highestHit.Area.type == filter) && filter != FloorAreaInstance.Type.None)
		{
			return false;
		}
		// ConvertTo changes the area's grid, so the old GridCoord no longer applies. The hit is
		// re-raycast and the tile rebuilt on the new cell size. The comparison is exact float
		// equality.
		if (cellSize != highestHit.Area.cellSize)
		{
			highestHit.Area.ConvertTo(cellSize);
			GetRaycastWorldPositionOnFloorArea(camera, highestHit.Area, out var outHitWorldPosition);
			// Chain: world point to area-local space, then to a cell, then to a tile.
			highestHit.GridCoord = highestHit.Area.FloorAreaLocalToTile(highestHit.Area.FloorAreaLocalToCellFirstGen(highestHit.Area.transform.InverseTransformPoint(outHitWorldPosition)));
		}
		// A perimeter of 0 or less skips the validity check entirely.
		if (invalidPerimeter > 0 && !highestHit.Area.IsCellValidGrid(highestHit.GridCoord, invalidPerimeter))
		{
			return false;
		}
		hit = highestHit;
		return true;
	}

	/// <summary>
	/// Same pipeline as RaycastFloorArea but for a caller-chosen area. It does no type filtering
	/// and no raised-wall neighbour test.
	/// </summary>
	public static bool RaycastFloorAreaExplicit(Camera camera, out RaycastFloorAreaHit hit, FloorAreaInstance floorArea, float cellSize = 2f, int invalidPerimeter = 0)
	{
		hit = default;
		if (!GetRaycastWorldPositionOnFloorArea(camera, floorArea, out var outHitWorldPosition))
		{
			return false;
		}
		if (cellSize != floorArea.cellSize)
		{
			floorArea.ConvertTo(cellSize);
			// Recomputes the world hit after the conversion. This call's return value is not
			// checked.
			GetRaycastWorldPositionOnFloorArea(camera, floorArea, out outHitWorldPosition);
		}
		// World hit to area-local space, then to a cell, then to a tile, as in RaycastFloorArea.
		TileCoords tileCoords = floorArea.FloorAreaLocalToTile(floorArea.FloorAreaLocalToCellFirstGen(floorArea.transform.InverseTransformPoint(outHitWorldPosition)));
		if (invalidPerimeter > 0 && !floorArea.IsCellValidGrid(tileCoords, invalidPerimeter))
		{
			return false;
		}
		hit = new RaycastFloorAreaHit
		{
			GridCoord = tileCoords,
			Area = floorArea
		};
		return true;
	}

	/// <summary>
	/// Returns the first visible area, in the order the campus state lists them, that the mouse ray
	/// hits and that survives the raised-wall neighbour test. "Highest" therefore depends entirely
	/// on that list order.
	/// </summary>
	public static bool RaycastHighestTypeFloorArea(Camera camera, CampusState campusState, Vector2 screenPosition, out RaycastFloorAreaHit hit, [Optional] FloorAreaInstance excludeFloorArea, float cellSize = 2f)
	{
		hit = default;
		// Fills the shared cache with areas whose gizmo state is Visible.
		campusState.FloorAreaLayerCampusCombinedComputeGen(_raycastHighestTypeFloorAreaFloorAreaCache, null, FloorAreaInstance.Gizmo.Visible);
		List<FloorAreaInstance> floorAreaList = _raycastHighestTypeFloorAreaFloorAreaCache;
		for (int i = 0; i < floorAreaList.Count; i++)
		{
			FloorAreaInstance floorAreaInstance = floorAreaList[i];
			// The excluded area is skipped before any raycast is made.
			if (!(excludeFloorArea == floorAreaInstance) && GetRaycastWorldPositionOnFloorArea(camera, floorAreaInstance, out var outHitWorldPosition))
			{
				if (cellSize != floorAreaInstance.cellSize)
				{
					floorAreaInstance.ConvertTo(cellSize);
					GetRaycastWorldPositionOnFloorArea(camera, floorAreaInstance, out outHitWorldPosition);
				}
				TileCoords tileCoords = floorAreaInstance.FloorAreaLocalToTile(floorAreaInstance.FloorAreaLocalToCellFirstGen(floorAreaInstance.transform.InverseTransformPoint(outHitWorldPosition)));
				// The neighbour test applies only to non-outdoor areas that have wall data, and
				// only when the hit tile lies inside the raised wall bounds.
				if (floorAreaInstance.type != FloorAreaInstance.Type.Outdoor && floorAreaInstance.wallsResource != null && floorAreaInstance.wallsResource.Coords != null && floorAreaInstance.wallLocalBoundsRaisedResource.Value.IsInBounds(tileCoords))
				{
					TileCoords.Direction direction = TileCoords.AllDirections[0];
					// 100000 is the starting screen distance in pixels, so the first direction
					// always replaces the default.
					float closestScreenDistance = 100000f;
					Vector3 cellWorldPosition = floorAreaInstance.transform.TransformPoint(floorAreaInstance.FloorAreaPositionFractionalToFloorAreaLocal((float2)tileCoords));
					foreach (TileCoords.Direction allDirection in TileCoords.AllDirections)
					{
						// For each direction, projects the area-space point -CellsOffsetFractional
						// + direction to the screen and measures its distance to the projected hit
						// cell. The direction with the smallest distance is kept.
						float magnitude = (camera.WorldToScreenPoint(floorAreaInstance.transform.TransformPoint((Vector2)(-floorAreaInstance.CellsOffsetFractional + (float2)allDirection))) - camera.WorldToScreenPoint(cellWorldPosition)).magnitude;
						if (magnitude < closestScreenDistance)
						{
							direction = allDirection;
							closestScreenDistance = magnitude;
						}
					}
					// Fractional cell position of the tile one step along the chosen direction.
					float2 neighbourCellPosition = -floorAreaInstance.CellsOffsetFractional + (float2)(tileCoords + direction);
					var (isNeighbourWallValid, _) = floorAreaInstance.IsCellValidGridWallFirstGen(tileCoords + direction);
					// The neighbour must lie in both the raised and the normal wall bounds and be
					// a valid wall cell before the depth comparison runs.
					if (floorAreaInstance.wallLocalBoundsRaisedResource.Value.IsInBounds(tileCoords + direction) && floorAreaInstance.wallLocalBoundsResource.Value.IsInBounds(tileCoords + direction) && isNeighbourWallValid)
					{
						Vector3 neighbourWorldPosition = floorAreaInstance.transform.TransformPoint(floorAreaInstance.FloorAreaCellToFloorAreaPosition(neighbourCellPosition));
						// Unprojects the mouse at a depth equal to the neighbour's z minus the
						// cell's z. When the resulting z exceeds the cell's z, this area is
						// dropped so a later area in the list can take the hit.
						if (camera.ScreenToWorldPoint(new Vector3(screenPosition.x, screenPosition.y, -cellWorldPosition.z + neighbourWorldPosition.z)).z > cellWorldPosition.z)
						{
							continue;
						}
					}
				}
				// Reached for the first area that passes every test; later areas are not examined.
				hit = new RaycastFloorAreaHit
				{
					GridCoord = tileCoords,
					Area = floorAreaInstance
				};
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Casts from Input.mousePosition, not from any screen position passed to the callers. The
	/// physics raycast runs only if the ray meets the area's plot bounds within parameter range 0
	/// to 2. The hit point is whichever collider comes first along the ray. On failure the output
	/// is Vector3.zero.
	/// </summary>
	private static bool GetRaycastWorldPositionOnFloorArea(Camera camera, FloorAreaInstance floorArea, out Vector3 outHitWorldPosition)
	{
		Ray ray = camera.ScreenPointToRay(Input.mousePosition);
		if (floorArea.CurrentPlot.Bounds.IntersectRayWorld(ray, out var _, out var _, 0f, 2f))
		{
			// The first attempt uses the camera's culling mask, up to 300 units.
			if (Physics.Raycast(ray, out var hitInfo, 300f, camera.cullingMask))
			{
				outHitWorldPosition = ray.origin + ray.direction * hitInfo.distance;
				return true;
			}
			// The fallback uses all layers (-1) with the same 300-unit range.
			if (Physics.Raycast(ray, out hitInfo, 300f, -1))
			{
				outHitWorldPosition = ray.origin + ray.direction * hitInfo.distance;
				return true;
			}
		}
		outHitWorldPosition = Vector3.zero;
		return false;
	}

	/// <summary>
	/// Convenience overload that discards the ray distance and the hit plot.
	/// </summary>
	public static bool GetRaycastWorldPositionOnPlot(Camera camera, CampusState campusState, out float3 outHitWorldPosition)
	{
		return GetRaycastWorldPositionOnPlot(camera, campusState, out outHitWorldPosition, out var _);
	}

	/// <summary>
	/// Convenience overload that discards the hit plot.
	/// </summary>
	public static bool GetRaycastWorldPositionOnPlot(Camera camera, CampusState campusState, out float3 outHitWorldPosition, out float outRayDistance)
	{
		return GetRaycastWorldPositionOnPlot(camera, campusState, out outHitWorldPosition, out outRayDistance, out var _);
	}

	/// <summary>
	/// Copies FloorAreaPlot and PlotBounds data into temporary native arrays and walks the campus
	/// plot instances alongside them by index. It tests the mouse ray against each matching plot's
	/// bounds, trying the BVH raycast first and Physics.Raycast second. Every native resource is
	/// released in its own finally block, so an early return still disposes them all.
	/// </summary>
	public static bool GetRaycastWorldPositionOnPlot(Camera camera, CampusState campusState, out float3 outHitWorldPosition, out float outRayDistance, out FloorAreaPlotInstance hitPlot)
	{
		outHitWorldPosition = default(float3);
		outRayDistance = 0f;
		hitPlot = null;
		EntityQuery entityQuery = campusState.entityManager.CreateEntityQuery(ComponentType.ReadOnly<FloorAreaPlot>(), ComponentType.ReadOnly<PlotBounds>());
		try
		{
			NativeArray<FloorAreaPlot> floorAreaPlots = entityQuery.ToComponentDataArray<FloorAreaPlot>(Allocator.Temp);
			try
			{
				NativeArray<PlotBounds> plotBoundsArray = entityQuery.ToComponentDataArray<PlotBounds>(Allocator.Temp);
				try
				{
					// The enumerator advances once per instance, pairing the i-th instance with
					// the i-th FloorAreaPlot. Once it runs out, a default FloorAreaPlot is used.
					NativeArray<FloorAreaPlot>.Enumerator enumerator = floorAreaPlots.GetEnumerator();
					try
					{
						for (int i = 0; i < campusState.GetFloorAreaPlotInstances().Count; i++)
						{
							// Stops at the end of the bounds array so that plotBoundsArray[i]
							// stays in range.
							if (i >= plotBoundsArray.Length)
							{
								break;
							}
							FloorAreaPlotInstance floorAreaPlotInstance = campusState.GetFloorAreaPlotInstances()[i];
							FloorAreaPlot floorAreaPlot = (enumerator.MoveNext() ? enumerator.Current : default(FloorAreaPlot));
							// Only pairs whose FloorAreaPlot points at this instance's entity are
							// tested.
							if (floorAreaPlot.plot != floorAreaPlotInstance.Entity)
							{
								continue;
							}
							PlotBounds plotBounds = plotBoundsArray[i];
							// Both corners come from objectSize, so the bounds span from
							// -objectSize to +objectSize. For example, (4,2,4) gives min
							// (-4,-2,-4) and max (4,2,4).
							Vector3 plotSize = plotBounds.objectSize.ToFloat3();
							Vector3 plotExtents = plotBounds.objectSize.ToFloat3();
							Ray ray = camera.ScreenPointToRay(Input.mousePosition);
							floorAreaPlotInstance.Bounds.SetMinMax(-plotSize, plotExtents);
							// The range limit is very large, so any forward intersection with the
							// bounds passes.
							if (floorAreaPlotInstance.Bounds.IntersectRayWorld(ray, out var _, out var _, 0f, 2147483648f))
							{
								float3 position = ray.origin;
								// An infinite distance means the BVH found nothing.
								outRayDistance = campusState.GetBvhRaycastHits(position, ray.direction);
								if (!float.IsInfinity(outRayDistance))
								{
									outHitWorldPosition = position + (float3)(ray.direction * outRayDistance);
									hitPlot = floorAreaPlotInstance;
									return true;
								}
								// A mask of -5 clears only bit 2, so every layer except layer 2
								// (Unity's Ignore Raycast) is hit. Trigger colliders are ignored.
								if (Physics.Raycast(ray, out var hitInfo, float.PositiveInfinity, -5, QueryTriggerInteraction.Ignore))
								{
									outRayDistance = hitInfo.distance;
									outHitWorldPosition = position + (float3)(ray.direction * outRayDistance);
									// hitPlot stays null on this physics fallback; only a BVH hit
									// reports the plot.
									return true;
								}
							}
						}
					}
					finally
					{
						// Disposal runs in reverse order of creation: enumerator, bounds, plots,
						// then the query.
						enumerator.Dispose();
					}
				}
				finally
				{
					plotBoundsArray.Dispose();
				}
			}
			finally
			{
				floorAreaPlots.Dispose();
			}
		}
		finally
		{
			entityQuery.Dispose();
		}
		return false;
	}

	/// <summary>
	/// Fills the caller's list with every visible area, not just the ones hit. All of them are
	/// tested, so when several are hit the last one in the list decides the outputs.
	/// </summary>
	public static bool GetRaycastWorldPosition(Camera camera, CampusState campusState, Vector2 screenPosition, out Vector3 outHitWorldPosition, out float outRayDistance, List<FloorAreaInstance> outHitFloorAreas)
	{
		outHitWorldPosition = Vector3.zero;
		outRayDistance = 0f;
		campusState.FloorAreaLayerCampusCombinedComputeGen(outHitFloorAreas, null, FloorAreaInstance.Gizmo.Visible);
		bool result = false;
		List<FloorAreaInstance> floorAreaList = outHitFloorAreas;
		for (int i = 0; i < floorAreaList.Count; i++)
		{
			FloorAreaInstance floorAreaInstance = floorAreaList[i];
			if (GetRaycastWorldPositionOnFloorArea(camera, floorAreaInstance, out var hitWorldPosition))
			{
				result = true;
				outHitWorldPosition = hitWorldPosition;
				// The sorting ray starts behind the camera by obstructionLevel × cellSize and
				// points at the hit. For example, level 2 with cell size 2 moves the origin 4
				// units back along -forward.
				Ray ray = new Ray(-camera.transform.forward * (floorAreaInstance.obstructionLevel * floorAreaInstance.cellSize) + camera.transform.position, outHitWorldPosition - camera.transform.position);
				outRayDistance = ray.GetSortingDistance();
			}
		}
		return result;
	}

	/// <summary>
	/// Returns the non-excluded area with the greatest type enum value. On ties the earliest one in
	/// the list wins, and an empty list returns null.
	/// </summary>
	private static FloorAreaInstance GetHighesTypeFloorAreaFromList(List<FloorAreaInstance> floorAreas, [Optional] FloorAreaInstance excludeFloorArea)
	{
		if (floorAreas.Count == 0)
		{
			return null;
		}
		// Single-element shortcut: that element is returned unless it is the excluded one.
		if (floorAreas.Count == 1)
		{
			FloorAreaInstance floorAreaInstance = floorAreas[0];
			if (!(excludeFloorArea == floorAreaInstance))
			{
				return floorAreaInstance;
			}
			return null;
		}
		FloorAreaInstance highestFloorArea = null;
		for (int i = 0; i < floorAreas.Count; i++)
		{
			FloorAreaInstance candidate = floorAreas[i];
			if (!(excludeFloorArea == candidate))
			{
				if (highestFloorArea == null)
				{
					highestFloorArea = candidate;
				}
				else if (candidate.type > highestFloorArea.type)
				{
					highestFloorArea = candidate;
				}
			}
		}
		return highestFloorArea;
	}

	/// <summary>
	/// Converts the world position into the area's local space and tests it against the item's
	/// facing direction.
	/// </summary>
	public static bool ValidWallAtLocation(GameItemInstance item, FloorAreaInstance floorArea, Vector3 worldPosition)
	{
		if (!TestWallAtPosition(floorArea, floorArea.transform.InverseTransformPoint(worldPosition), item.GetDirection()))
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Tries, in turn, the area itself (unless removed by expansion), then its added entrance areas
	/// during an active renovation. Both steps run only when the wall-above culling state is
	/// unavailable. Finally it tries the highest-type area from the area's sorted list.
	/// </summary>
	public static bool ValidWallAtLocationIncludingRenovationEdits(FloorAreaInstance floorArea, Vector3 worldPosition, float itemWallWidth, GridDirection itemGridRotation)
	{
		Vector3 localPos = floorArea.transform.InverseTransformPoint(worldPosition);
		if (!floorArea.IsWallAboveCullingStateAvailable())
		{
			if (floorArea.floorAreaExpansionState != FloorAreaInstance.ExpansionState.Removed && TestWallAtPosition(floorArea, localPos, itemGridRotation))
			{
				return true;
			}
			if (floorArea.floorAreaRenovationState == FloorAreaInstance.RenovationState.Active && floorArea.entranceFloorAreas != null && floorArea.defaultWalls != null)
			{
				using (FloorAreaInstanceDictArray<FloorAreaInstance>.EnumerateSelect addedEntranceAreas = floorArea.entranceFloorAreas.SelectWhere((FloorAreaInstance x) => x.floorAreaExpansionState == FloorAreaInstance.ExpansionState.Added, (FloorAreaInstance x) => x))
				{
					while (addedEntranceAreas.MoveNext())
					{
						FloorAreaInstance entranceFloorArea = addedEntranceAreas.Current;
						// The area's own position is subtracted before the point is converted into
						// the entrance area's local space.
						Vector3 entranceLocalPos = entranceFloorArea.transform.InverseTransformPoint(worldPosition - floorArea.transform.position);
						if (TestWallAtPosition(entranceFloorArea, entranceLocalPos, itemGridRotation))
						{
							return true;
						}
					}
				}
			}
		}
		// Skipped when the highest-type area is this same area or when there is none.
		FloorAreaInstance highestFloorArea = GetHighesTypeFloorAreaFromList(floorArea.ComputeSortedFloorAreaList());
		if (highestFloorArea != floorArea && highestFloorArea != null && TestWallAtPosition(highestFloorArea, highestFloorArea.transform.InverseTransformPoint(worldPosition), itemGridRotation))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Turns localPos into a fractional area position and then a WallCoord. It then searches the
	/// stored wall coordinates for one whose XOR with it, masked by 0xFFF0, gives Wall.None. The
	/// coord's direction must also equal the item direction converted to a cell edge side; that
	/// condition does not depend on the loop index. Missing wall data returns false.
	/// </summary>
	private static bool TestWallAtPosition(FloorAreaInstance floorArea, Vector3 localPos, GridDirection itemDir)
	{
		WallArray wallArray = floorArea.wallsResource;
		float3 floorAreaPosition = floorArea.WorldPositionToFloorAreaPositionFraction(localPos);
		WallCoord wallCoord = floorArea.FloorAreaPositionFractionalToWallCoord(floorAreaPosition);
		if (wallArray != null && wallArray.Coords != null)
		{
			for (int i = 0; i < wallArray.Coords.Length; i++)
			{
				if ((FloorAreaInstance.Wall)((wallArray.Coords[i] ^ wallCoord) & 0xFFF0) == FloorAreaInstance.Wall.None && wallCoord.coords.direction == floorArea.DirToCellEdgeSideFirstGen(itemDir))
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Same lookup as TestWallAtPosition, but it returns the stored matching WallCoord, or null
	/// when none matches or the wall data is missing.
	/// </summary>
	public static WallCoord GetFloorAreaWallAtLocalPosition(FloorAreaInstance floorArea, Vector3 localPos, GridDirection itemDir)
	{
		WallArray wallArray = floorArea.wallsResource;
		float3 floorAreaPosition = floorArea.WorldPositionToFloorAreaPositionFraction(localPos);
		WallCoord wallCoord = floorArea.FloorAreaPositionFractionalToWallCoord(floorAreaPosition);
		if (wallArray != null && wallArray.Coords != null)
		{
			for (int i = 0; i < wallArray.Coords.Length; i++)
			{
				if ((FloorAreaInstance.Wall)((wallArray.Coords[i] ^ wallCoord) & 0xFFF0) == FloorAreaInstance.Wall.None && wallCoord.coords.direction == floorArea.DirToCellEdgeSideFirstGen(itemDir))
				{
					return wallArray.Coords[i];
				}
			}
		}
		return null;
	}

	/// <summary>
	/// closestDistance starts at radius, and both it and result go by ref through every
	/// GetClosestWallInFloorArea call, so later searches start from the best found so far. The main
	/// search target depends on renovation state. Entrance areas whose renovation state is not
	/// Removed are searched afterwards.
	/// </summary>
	public static WallCoord GetClosestWallToLocation(FloorAreaInstance floorArea, out FloorAreaInstance closestFloorArea, CampusState campusState, Vector3 worldPosition, float radius, bool preferChildAreaToParent = false, bool checkBlueprintAreas = false, bool onlyOnSameAxis = false, GridDirection preferredDirection = GridDirection.None)
	{
		closestFloorArea = floorArea;
		float closestDistance = radius;
		WallCoord result = null;
		if (floorArea.floorAreaRenovationState == FloorAreaInstance.RenovationState.Starting)
		{
			// While a renovation is starting, a pending copy is prepared before searching: the
			// first edit layer set Active and the rest Disabled, stairs recomputed, and pending
			// edits applied.
			floorArea.GetOrCopyActivePendingRenovationFloorArea(out var floorAreaPending);
			floorAreaPending.SetRenovationEditLayers(FloorAreaInstance.LayerUsage.Active, FloorAreaInstance.LayerUsage.Disabled, FloorAreaInstance.LayerUsage.Disabled, FloorAreaInstance.LayerUsage.Disabled, FloorAreaInstance.LayerUsage.Disabled, FloorAreaInstance.LayerUsage.Disabled);
			floorAreaPending.ComputeStairs();
			floorAreaPending.ApplyRenovationEdits(FloorAreaInstance.RenovationLayerFilter.Pending, FloorAreaInstance.RenovationLayerFilter.Pending, FloorAreaInstance.RenovationLayerFilter.Pending, FloorAreaInstance.RenovationLayerFilter.Pending);
			if (GetClosestWallInFloorArea(floorAreaPending, worldPosition, radius, onlyOnSameAxis, ref closestDistance, ref result, preferredDirection))
			{
				closestFloorArea = floorAreaPending;
			}
		}
		else if (checkBlueprintAreas && floorArea.floorAreaRenovationState == FloorAreaInstance.RenovationState.Pending && floorArea.GetActiveRenovationFloorArea(out var activeRenovationFloorArea))
		{
			if (GetClosestWallInFloorArea(activeRenovationFloorArea, worldPosition, radius, onlyOnSameAxis, ref closestDistance, ref result, preferredDirection))
			{
				closestFloorArea = activeRenovationFloorArea;
			}
		}
		else if (GetClosestWallInFloorArea(floorArea, worldPosition, radius, onlyOnSameAxis, ref closestDistance, ref result, preferredDirection))
		{
			closestFloorArea = floorArea;
		}
		if (floorArea.floorAreaRenovationState != FloorAreaInstance.RenovationState.None)
		{
			if (floorArea.entranceFloorAreas != null)
			{
				using FloorAreaInstanceDictArray<FloorAreaInstance>.EnumerateWhere enumerateWhere = floorArea.entranceFloorAreas.Where((FloorAreaInstance i) => i.floorAreaRenovationState != FloorAreaInstance.RenovationState.Removed);
				while (enumerateWhere.MoveNext())
				{
					FloorAreaInstance entranceFloorArea = enumerateWhere.Current;
					// Skipped when preferChildAreaToParent is set and a non-parent area already
					// won. When closestDistance is 0 or less, the original radius is used as the
					// search radius.
					if ((!preferChildAreaToParent || closestFloorArea == floorArea || closestFloorArea == floorArea.GetActiveEditFloorArea()) && (closestDistance > 0f || (checkBlueprintAreas && entranceFloorArea.floorAreaRenovationState == FloorAreaInstance.RenovationState.Pending)) && GetClosestWallInFloorArea(entranceFloorArea, worldPosition, (closestDistance > 0f) ? closestDistance : radius, onlyOnSameAxis, ref closestDistance, ref result, preferredDirection))
					{
						closestFloorArea = entranceFloorArea;
					}
				}
			}
		}
		else if (floorArea.entranceFloorAreas != null)
		{
			using FloorAreaInstanceDictArray<FloorAreaInstance>.EnumerateWhere enumerateWhere = floorArea.entranceFloorAreas.Where((FloorAreaInstance i) => i.floorAreaRenovationState != FloorAreaInstance.RenovationState.Removed);
			while (enumerateWhere.MoveNext())
			{
				FloorAreaInstance entranceFloorArea = enumerateWhere.Current;
				if (!preferChildAreaToParent || closestFloorArea == floorArea || closestFloorArea == floorArea.GetActiveEditFloorArea())
				{
					// Edit-modified entrance areas get an extra search, but only when they sit at
					// nearly the same position as the parent.
					if (entranceFloorArea.isEditModified && (closestDistance > 0f || (checkBlueprintAreas && entranceFloorArea.floorAreaRenovationState == FloorAreaInstance.RenovationState.Pending)))
					{
						Vector3 offset = floorArea.transform.position - entranceFloorArea.transform.position;
						// Offsets under 1.0001 in x and z pass. The cast truncates y, so any y
						// offset strictly between -1 and 1 (for example 0.5) counts as the same
						// level.
						if (Mathf.Abs(offset.x) < 1.0001f && Mathf.Abs(offset.z) < 1.0001f && (int)offset.y == 0 && GetClosestWallInFloorArea(entranceFloorArea, worldPosition, (closestDistance > 0f) ? closestDistance : radius, onlyOnSameAxis, ref closestDistance, ref result, preferredDirection))
						{
							closestFloorArea = entranceFloorArea;
						}
					}
					// Every entrance area is then searched using the current best distance as its
					// radius.
					if (GetClosestWallInFloorArea(entranceFloorArea, worldPosition, closestDistance, onlyOnSameAxis, ref closestDistance, ref result, preferredDirection))
					{
						closestFloorArea = entranceFloorArea;
					}
				}
			}
		}
		return result;
	}

	/// <summary>
	/// True only for an area removed by expansion while its renovation is active, and only when the
	/// wall coord lies inside its wall bounds.
	/// </summary>
	public static bool IsWallPendingDestruction(FloorAreaInstance wallFloorArea, WallCoord wallCoord)
	{
		if (wallFloorArea.floorAreaExpansionState != FloorAreaInstance.ExpansionState.Removed || wallFloorArea.floorAreaRenovationState != FloorAreaInstance.RenovationState.Active)
		{
			return false;
		}
		return wallFloorArea.wallLocalBoundsResource.Value.IsInBounds(wallCoord.coords);
	}

	public static bool IsWallPendingDestructionAtLocalCoords(FloorAreaInstance wallFloorArea, GridCoord position, GridDirection direction)
	{
		if (wallFloorArea.floorAreaExpansionState != FloorAreaInstance.ExpansionState.Removed || wallFloorArea.floorAreaRenovationState != FloorAreaInstance.RenovationState.Active)
		{
			return false;
		}
		// The position must also be inside the raised wall bounds. The wall lists are then scanned
		// for a direction-None entry at the same X, Y and converted side.
		if (!wallFloorArea.wallLocalBoundsRaisedResource.Value.IsInBounds(position))
		{
			return false;
		}
		GridCoord.Direction side = wallFloorArea.DirToCellEdgeSideFirstGen(direction);
		return wallFloorArea.wallsResource.Coords.Any((WallCoord src) => src.coords.direction == GridCoord.Direction.None && src.coords.X == position.X && src.coords.Y == position.Y && src.coords.side == side);
	}

	/// <summary>
	/// True only for an area added by expansion under active renovation, when the cell one step
	/// along the wall's side sign lies inside the raised wall bounds.
	/// </summary>
	public static bool IsWallNeighbouringNoExteriorWallsArea(FloorAreaInstance wallFloorArea, WallCoord wallCoord)
	{
		if (wallFloorArea.floorAreaExpansionState != FloorAreaInstance.ExpansionState.Added || wallFloorArea.floorAreaRenovationState != FloorAreaInstance.RenovationState.Active)
		{
			return false;
		}
		return wallFloorArea.wallLocalBoundsRaisedResource.Value.IsInBounds(wallCoord.coords + wallCoord.coords.side.GetSign());
	}

	/// <summary>
	/// Applies only to areas that modify the main area. A wall counts when the wall-above culling
	/// state is unavailable at its coordinate.
	/// </summary>
	public static bool IsWallOnRenovationMainAreaRemoveTile(FloorAreaInstance wallFloorArea, WallCoord wallCoord)
	{
		if (!wallFloorArea.isRenovationOrExpansionModifyMainArea)
		{
			return false;
		}
		GridCoord gridCoord = wallCoord.coords;
		return !wallFloorArea.IsWallAboveCullingStateAvailable(gridCoord);
	}

	public static Vector3 GetWallCoordEdgeCentreLocalPosition(WallCoord wallCoord)
	{
		return GetWallDirectionEdgeCentrePositionOffset(wallCoord.coords.direction);
	}

	/// <summary>
	/// With the defaults (thickness 0.25, height 2), a horizontal-direction wall gets edgeOffset
	/// (0.625,0,0). That gives min (-0.5,0,-1.125) and max (1.75,2,1.125). Other directions move
	/// the 0.625 to z.
	/// </summary>
	public static void GetWallCoordMinMaxOffset(WallCoord wallCoord, out Vector3 minOffset, out Vector3 maxOffset, float wallThickness = 0.25f, float wallHeight = 2f)
	{
		Vector3 edgeOffset = (wallCoord.coords.direction.HasHorizontalDirection() ? new Vector3(0.5f + wallThickness / 2f, 0f, 0f) : new Vector3(0f, 0f, 0.5f + wallThickness / 2f));
		Vector3 halfExtents = new Vector3(wallHeight / 2f, wallHeight / 2f, wallHeight / 2f);
		minOffset = Vector3.up * (wallHeight / 2f) - halfExtents + Vector3.left * wallThickness / 2f + Vector3.back * wallThickness / 2f + edgeOffset;
		maxOffset = Vector3.up * (wallHeight / 2f) + halfExtents + Vector3.right * wallThickness / 2f + Vector3.forward * wallThickness / 2f + edgeOffset;
	}

	/// <summary>
	/// Extension method that maps the edge-centre offset for the item's GridRotation into world
	/// space through its transform.
	/// </summary>
	public static Vector3 GetItemWallEdgeCentreWorldPosition(this GameItemInstance item)
	{
		return item.GameObjectTransform.TransformPoint(GetWallDirectionEdgeCentrePositionOffset(item.GridRotation));
	}

	/// <summary>
	/// Builds a new list each call, with positions in the same order as items.
	/// </summary>
	public static List<Vector3> GetItemWallEdgeCentreWorldPositions(List<GameItemInstance> items)
	{
		List<Vector3> list = new List<Vector3>();
		foreach (GameItemInstance item in items)
		{
			list.Add(item.GetItemWallEdgeCentreWorldPosition());
		}
		return list;
	}
}
