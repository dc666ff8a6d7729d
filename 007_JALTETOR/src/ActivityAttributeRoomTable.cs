/*
 * Keeps six score lists for each floor area that directly owns an attribute-modifier activity, one
 * list per attribute index. Each entry holds the activity, its attribute definition and a copy of
 * the score, taken when the entry was added. Add and Remove reach the right list through the
 * activity's calculation and its source definition. TryGetValue hands out the live array, not a
 * copy. OnPlotsMerged drops the absorbed plot's entry and carries its scores to the master area.
 * It then appends the scores reported by each campus floor area whose bounds contain the master's
 * position.
 */
using System.Collections.Generic;

namespace JALTETOR;

public class ActivityAttributeRoomTable
{
	/// <summary>
	/// Each value is created with exactly six lists, so an AttributeIndex outside 0..5 throws
	/// IndexOutOfRangeException in Add and Remove.
	/// </summary>
	private Dictionary<FloorAreaInstance, List<ActivityAttributeScore>[]> _dictionary = new Dictionary<FloorAreaInstance, List<ActivityAttributeScore>[]>();

	public void Add(ActivityInstance instance)
	{
		// Only activities whose Owner is itself a floor area are kept; any other owner returns
		// with no change.
		if (!(instance.Owner is FloorAreaInstance key))
		{
			return;
		}
		if (!_dictionary.TryGetValue(key, out var value))
		{
			value = new List<ActivityAttributeScore>[6];
			for (int i = 0; i < 6; i++)
			{
				value[i] = new List<ActivityAttributeScore>();
			}
			_dictionary.Add(key, value);
		}
		ActivityAttributeModifierCalculation activityAttributeModifierCalculation = (ActivityAttributeModifierCalculation)instance.CalculationInstance;
		ActivityAttributeDefinition activityAttributeDefinition = (ActivityAttributeDefinition)activityAttributeModifierCalculation.DataInstance.SourceDataDefinition;
		int attributeIndex = activityAttributeDefinition.AttributeIndex;
		List<ActivityAttributeScore> list = value[attributeIndex];
		// ActivityAttributeScore is filled field by field from default, so it is a value type and
		// the stored score does not follow later changes to the calculation's Score.
		ActivityAttributeScore activityAttributeScore = default(ActivityAttributeScore);
		activityAttributeScore.activity = instance;
		activityAttributeScore.definition = activityAttributeDefinition;
		activityAttributeScore.score = activityAttributeModifierCalculation.Score;
		list.Add(activityAttributeScore);
	}

	public void Remove(ActivityInstance instance)
	{
		if (!(instance.Owner is FloorAreaInstance key))
		{
			return;
		}
		// As in Add, a missing area first gets an empty six-list entry, so a Remove for an unseen
		// area leaves that empty entry behind.
		if (!_dictionary.TryGetValue(key, out var value))
		{
			value = new List<ActivityAttributeScore>[6];
			for (int i = 0; i < 6; i++)
			{
				value[i] = new List<ActivityAttributeScore>();
			}
			_dictionary.Add(key, value);
		}
		ActivityAttributeModifierCalculation activityAttributeModifierCalculation = (ActivityAttributeModifierCalculation)instance.CalculationInstance;
		ActivityAttributeDefinition activityAttributeDefinition = (ActivityAttributeDefinition)activityAttributeModifierCalculation.DataInstance.SourceDataDefinition;
		value[activityAttributeDefinition.AttributeIndex].RemoveAll((ActivityAttributeScore x) => x.activity == instance);
	}

	public void Clear()
	{
		_dictionary.Clear();
	}

	public bool TryGetValue(FloorAreaInstance key, out List<ActivityAttributeScore>[] value)
	{
		return _dictionary.TryGetValue(key, out value);
	}

	public void OnPlotsMerged(FloorAreaInstance masterPlotFloorArea, FloorAreaInstance otherPlotFloorArea)
	{
		if (!_dictionary.TryGetValue(otherPlotFloorArea, out var value))
		{
			return;
		}
		_dictionary.Remove(otherPlotFloorArea);
		for (int i = 0; i < 6; i++)
		{
			List<ActivityAttributeScore> list = value[i];
			for (int j = 0; j < list.Count; j++)
			{
				ActivityAttributeScore activityAttributeScore = list[j];
				ActivityInstance key = activityAttributeScore.activity;
				// A score is carried over only while the master still has an entry: an equal copy,
				// if any, is removed and the score is appended at the end. Dropping the
				// OwningFloorArea entry below can remove the master's entry partway through, and
				// then later scores are not carried.
				if (_dictionary.TryGetValue(masterPlotFloorArea, out var mergedScores))
				{
					mergedScores[i].Remove(activityAttributeScore);
					mergedScores[i].Add(activityAttributeScore);
				}
				_dictionary.Remove(key.OwningFloorArea);
			}
			value[i].Clear();
		}
		if (!_dictionary.TryGetValue(masterPlotFloorArea, out var masterScores))
		{
			masterScores = new List<ActivityAttributeScore>[6];
			for (int k = 0; k < 6; k++)
			{
				masterScores[k] = new List<ActivityAttributeScore>();
			}
			_dictionary.Add(masterPlotFloorArea, masterScores);
		}
		int count = CampusState.Get().FloorAreas.Count;
		for (int l = 0; l < count; l++)
		{
			FloorAreaInstance areaInstance = CampusState.Get().FloorAreas[l];
			// The is-pattern also skips null entries, and every matching area appends its scores,
			// not just the first one found.
			if (!(areaInstance is FloorAreaInstance floorAreaInstance) || !floorAreaInstance.Bounds.Contains(masterPlotFloorArea.Position))
			{
				continue;
			}
			for (int m = 0; m < 6; m++)
			{
				List<ActivityAttributeScore> masterList = masterScores[m];
				if (floorAreaInstance.AttributeScores.TryGetValue(m, out var areaScores))
				{
					for (int n = 0; n < areaScores.Count; n++)
					{
						ActivityAttributeScore item = areaScores[n];
						masterList.Add(item);
					}
				}
			}
		}
	}
}
