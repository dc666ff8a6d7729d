/*
 * Files activities into a 64 by 64 cell grid per plot area, picking the cell from each activity's
 * world start position. Only the owner's current areas that are FloorAreaPlotInstance are used.
 * Remove recomputes the cell from the same position and areas, so both must be unchanged since
 * Add. On a plot merge the absorbed plot's activities are re-added through Add, and the master's
 * grid is emptied and rebuilt through the shared AreaQuery.activityInstances buffer.
 */
using System.Collections.Generic;
using BELLENO.Core.Grid;

namespace JALTETOR;

public class ActivityPlotAreaTable
{
	private Dictionary<FloorAreaInstance, GridListArray<ActivityInstance>> _dictionary = new Dictionary<FloorAreaInstance, GridListArray<ActivityInstance>>();

	private readonly int EMPTY_HASH = string.Empty.GetHashCode();

	/// <summary>
	/// Cells along each side of a plot's grid.
	/// </summary>
	private const int DefaultPlotGridSize = 64;

	/// <summary>
	/// The plot-local cell under a world position, held inside the plot's grid.
	/// </summary>
	private static GridCoord ToPlotGridIndex(FloorAreaInstance plot, UnityEngine.Vector3 worldPosition)
	{
		// A cell size of zero or less is treated as 1, so the division below never divides by
		// zero.
		float cellSize = plot.cellSize > 0f ? plot.cellSize : 1f;
		int x = (int)System.Math.Floor((worldPosition.x - plot.WorldOrigin.x) / cellSize);
		// World z maps to grid y and height is ignored. With cell size 2 and origin x 10, a world
		// x of 15 gives floor(2.5) = 2 and a world x of 9 gives floor(-0.5) = -1, clamped to 0. A
		// z of 130 from origin 0 gives 65, clamped to 63.
		int y = (int)System.Math.Floor((worldPosition.z - plot.WorldOrigin.z) / cellSize);
		return new GridCoord(System.Math.Clamp(x, 0, DefaultPlotGridSize - 1), System.Math.Clamp(y, 0, DefaultPlotGridSize - 1));
	}

	public void Add(ActivityInstance activity)
	{
		if (activity.Owner is IAreaOwner { CurrentAreas: var currentAreas })
		{
			for (int i = 0; i < currentAreas.Count; i++)
			{
				FloorAreaInstance floorAreaInstance = currentAreas[i];
				if (floorAreaInstance is FloorAreaPlotInstance)
				{
					if (!_dictionary.TryGetValue(floorAreaInstance, out var value))
					{
						value = new GridListArray<ActivityInstance>(DefaultPlotGridSize);
						_dictionary.Add(floorAreaInstance, value);
					}
					GridCoord gridIndex = ToPlotGridIndex(floorAreaInstance, activity.WorldStartPosition);
					// Cell lists are created on first use and kept, so empty lists remain after
					// Remove.
					if (!value.TryGet(gridIndex, out var activities))
					{
						activities = new List<ActivityInstance>();
						value.Set(gridIndex, activities);
					}
					activities.Add(activity);
				}
			}
		}
	}

	public void Remove(ActivityInstance activity)
	{
		if (activity.Owner is IAreaOwner { CurrentAreas: var currentAreas })
		{
			for (int i = 0; i < currentAreas.Count; i++)
			{
				FloorAreaInstance floorAreaInstance = currentAreas[i];
				if (floorAreaInstance is FloorAreaPlotInstance && _dictionary.TryGetValue(floorAreaInstance, out var value))
				{
					GridCoord gridIndex = ToPlotGridIndex(floorAreaInstance, activity.WorldStartPosition);
					if (value.TryGet(gridIndex, out var activities))
					{
						activities.Remove(activity);
					}
				}
			}
		}
	}

	public void Clear()
	{
		foreach (KeyValuePair<FloorAreaInstance, GridListArray<ActivityInstance>> item in _dictionary)
		{
			item.Value.Clear();
		}
		_dictionary.Clear();
	}

	public void OnPlotsMerged(FloorAreaInstance masterPlotFloorArea, FloorAreaInstance otherPlotFloorArea)
	{
		if (_dictionary.TryGetValue(otherPlotFloorArea, out var value))
		{
			_dictionary.Remove(otherPlotFloorArea);
			GridListArray<ActivityInstance>.Enumerator enumerator = value.GetEnumerator();
			while (enumerator.MoveNext())
			{
				KeyValuePair<GridCoord, List<ActivityInstance>> current = enumerator.Current;
				List<ActivityInstance> activities = current.Value;
				for (int i = 0; i < activities.Count; i++)
				{
					ActivityInstance activity = activities[i];
					// Add re-files the activity under every plot its owner currently stands in,
					// not only the master.
					Add(activity);
				}
			}
		}
		if (!_dictionary.TryGetValue(masterPlotFloorArea, out var masterGrid))
		{
			// Without a master grid nothing is gathered, so the buffer is left as it was.
			return;
		}
		// The master grid's activities are taken into the shared AreaQuery buffer and the grid
		// emptied, for the first area whose bounds contain the master position, then re-added from
		// the buffer, which is cleared at the end for the next user.
		int count = CampusState.Get().FloorAreas.Count;
		for (int j = 0; j < count; j++)
		{
			FloorAreaInstance areaInstance = CampusState.Get().FloorAreas[j];
			if (areaInstance is FloorAreaInstance floorAreaInstance && floorAreaInstance.Bounds.Contains(masterPlotFloorArea.Position))
			{
				masterGrid.Find(-1, ref AreaQuery.activityInstances);
				masterGrid.Clear();
			}
		}
		int foundCount = AreaQuery.activityInstances.Count;
		for (int k = 0; k < foundCount; k++)
		{
			ActivityInstance foundActivity = AreaQuery.activityInstances[k];
			Add(foundActivity);
		}
		AreaQuery.activityInstances.Clear();
	}
}
