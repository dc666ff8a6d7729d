/*
 * Files each area-owned activity under every floor area its owner currently stands in, with one
 * NameActivityTable per area. Remove walks the owner's current areas at the moment it is called.
 * An activity must therefore be removed before its owner changes areas, or it stays listed in the
 * old ones. On a plot merge the absorbed area's activities move to the master's table, which is
 * then rebuilt through the shared AreaQuery.activityInstances buffer.
 */
using System.Collections.Generic;

namespace JALTETOR;

public class ActivityRoomAreaTable
{
	private Dictionary<FloorAreaInstance, NameActivityTable> _dictionary = new Dictionary<FloorAreaInstance, NameActivityTable>();

	public void Add(ActivityInstance activity)
	{
		if (activity.Owner is IAreaOwner { CurrentAreas: var currentAreas })
		{
			for (int i = 0; i < currentAreas.Count; i++)
			{
				FloorAreaInstance roomFloorArea = currentAreas[i];
				Add(activity, roomFloorArea);
			}
		}
	}

	public void Remove(ActivityInstance activity)
	{
		if (activity.Owner is IAreaOwner { CurrentAreas: var currentAreas })
		{
			for (int i = 0; i < currentAreas.Count; i++)
			{
				FloorAreaInstance roomFloorArea = currentAreas[i];
				Remove(activity, roomFloorArea);
			}
		}
	}

	private void Add(ActivityInstance activity, FloorAreaInstance roomFloorArea)
	{
		if (!_dictionary.TryGetValue(roomFloorArea, out var value))
		{
			value = new NameActivityTable();
			_dictionary.Add(roomFloorArea, value);
		}
		value.Add(activity);
	}

	private void Remove(ActivityInstance activity, FloorAreaInstance roomFloorArea)
	{
		if (roomFloorArea != null && _dictionary.TryGetValue(roomFloorArea, out var value))
		{
			value.Remove(activity);
		}
	}

	public NameActivityTable Get(FloorAreaInstance floorArea)
	{
		_dictionary.TryGetValue(floorArea, out var value);
		// Returns null for an area that has never held an activity; an area whose activities were
		// all removed still returns its table.
		return value;
	}

	public void Clear()
	{
		foreach (KeyValuePair<FloorAreaInstance, NameActivityTable> item in _dictionary)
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
			// The NameActivityTable enumerates its per-hash lists, so every activity of the
			// absorbed area is re-added directly under the master area.
			foreach (KeyValuePair<int, List<ActivityInstance>> item in value)
			{
				List<ActivityInstance> activities = item.Value;
				for (int i = 0; i < activities.Count; i++)
				{
					ActivityInstance activity = activities[i];
					Add(activity, masterPlotFloorArea);
				}
			}
		}
		// The master table's activities are taken into AreaQuery.activityInstances and the table
		// cleared, for the first area whose bounds contain the master position, then refilled from
		// them; the buffer is shared and must be empty afterwards.
		if (_dictionary.TryGetValue(masterPlotFloorArea, out var masterTable))
		{
			int count = CampusState.Get().FloorAreas.Count;
			for (int j = 0; j < count; j++)
			{
				FloorAreaInstance areaInstance = CampusState.Get().FloorAreas[j];
				if (areaInstance is FloorAreaInstance floorAreaInstance && floorAreaInstance.Bounds.Contains(masterPlotFloorArea.Position))
				{
					// string.Empty.GetHashCode() matches NameActivityTable's EMPTY_HASH, so Find
					// copies every activity of the master's table rather than those of one name.
					masterTable.Find(string.Empty.GetHashCode(), ref AreaQuery.activityInstances);
					masterTable.Clear();
				}
			}
			int foundCount = AreaQuery.activityInstances.Count;
			for (int k = 0; k < foundCount; k++)
			{
				ActivityInstance foundActivity = AreaQuery.activityInstances[k];
				Add(foundActivity, masterPlotFloorArea);
			}
			AreaQuery.activityInstances.Clear();
		}
	}
}
