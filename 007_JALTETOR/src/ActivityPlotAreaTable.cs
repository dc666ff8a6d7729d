using System.Collections.Generic;
using BELLENO.Core.Grid;

namespace JALTETOR;

/// <summary>
/// Plot activities are bucketed per plot floor area in a grid of cells, keyed by the plot-local
/// cell of the activity's start position.
/// </summary>
public class ActivityPlotAreaTable
{
	private Dictionary<FloorAreaInstance, GridListArray<ActivityInstance>> _dictionary = new Dictionary<FloorAreaInstance, GridListArray<ActivityInstance>>();

	private readonly int EMPTY_HASH = string.Empty.GetHashCode();

	public void Add(ActivityInstance activity)
	{
		if (activity.Owner is IAreaOwner { CurrentAreas: var currentAreas })
		{
			for (int i = 0; i < currentAreas.Count; i++)
			{
				FloorAreaInstance floorAreaInstance = currentAreas[i];
				// Only plot-type areas are indexed here; other current areas are ignored.
				if (floorAreaInstance.areaIndex.AreaType == AreaType.Plot)
				{
					if (!_dictionary.TryGetValue(floorAreaInstance, out var value))
					{
						// Grids are sized by DefaultPlotGridSize, so a merged plot uses the same
						// grid dimensions.
						value = new GridListArray<ActivityInstance>(BELLENO.Global.World.Areas.DefaultPlotGridSize);
						_dictionary.Add(floorAreaInstance, value);
					}
					GridIndex gridIndex = BELLENO.Global.World.Areas.ToPlotGridIndex(floorAreaInstance.areaIndex.AreaPosition, activity.WorldStartPosition);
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
				if (floorAreaInstance.areaIndex.AreaType == AreaType.Plot && _dictionary.TryGetValue(floorAreaInstance, out var value))
				{
					GridIndex gridIndex = BELLENO.Global.World.Areas.ToPlotGridIndex(floorAreaInstance.areaIndex.AreaPosition, activity.WorldStartPosition);
					if (value.TryGet(gridIndex, out var activities))
					{
						// Emptied cell lists and plot grids are left in place.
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

	/// <summary>
	/// Re-adding goes through Add, which uses each activity's current areas rather than the master
	/// area, so the owner's areas must already reflect the merge.
	/// </summary>
	public void OnPlotsMerged(FloorAreaInstance masterPlotFloorArea, FloorAreaInstance otherPlotFloorArea)
	{
		if (_dictionary.TryGetValue(otherPlotFloorArea, out var value))
		{
			_dictionary.Remove(otherPlotFloorArea);
			GridListArray<ActivityInstance>.Enumerator enumerator = value.GetEnumerator();
			while (enumerator.MoveNext())
			{
				KeyValuePair<GridIndex, List<ActivityInstance>> current = enumerator.Current;
				List<ActivityInstance> activities = current.Value;
				for (int i = 0; i < activities.Count; i++)
				{
					ActivityInstance activity = activities[i];
					Add(activity);
				}
			}
		}
		if (!_dictionary.TryGetValue(masterPlotFloorArea, out var masterGrid))
		{
			return;
		}
		// The master grid is emptied and refilled from the shared AreaQuery buffer, which is
		// cleared at the end for the next user.
		masterGrid.Clear();
		int count = BELLENO.Global.World.Areas.ByArea.Count;
		for (int j = 0; j < count; j++)
		{
			AreaInstance areaInstance = BELLENO.Global.World.Areas.ByArea.ItemAt(j);
			if (areaInstance is FloorAreaInstance floorAreaInstance && floorAreaInstance.ownerArea.Contains(masterPlotFloorArea.areaIndex.AreaPosition))
			{
				masterGrid.Find(-1, ref AreaQuery.activityInstances);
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
