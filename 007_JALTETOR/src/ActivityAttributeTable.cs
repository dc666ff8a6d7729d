/*
 * Holds every registered attribute-modifier activity in six lists, one per attribute index, across
 * all areas. Add takes one of two paths. An activity that implements
 * IActivityAttributeModifierProvider gets one zero-score entry for each definition it reports. Any
 * other activity gets one entry built from its ActivityAttributeModifierCalculation and that
 * calculation's score. Remove follows the same two paths, so an activity must be the same kind at
 * Remove as at Add for its entries to be found.
 */
using System.Collections.Generic;

namespace JALTETOR;

/// <summary>
/// Scores across all areas, one list for each of the six attribute indices.
/// </summary>
public class ActivityAttributeTable
{
	/// <summary>
	/// The array and its six lists are made once in the constructor and reused by Clear, so
	/// references handed out stay valid.
	/// </summary>
	public readonly List<ActivityAttributeScore>[] Table;

	public ActivityAttributeTable()
	{
		Table = new List<ActivityAttributeScore>[6];
		for (int i = 0; i < 6; i++)
		{
			Table[i] = new List<ActivityAttributeScore>();
		}
	}

	public void Add(ActivityInstance instance)
	{
		if (instance is IActivityAttributeModifierProvider activityAttributeModifierProvider)
		{
			ActivityAttributeDefinition[] attributeDefinitions = activityAttributeModifierProvider.GetAttributeDefinitions();
			for (int i = 0; i < attributeDefinitions.Length; i++)
			{
				ActivityAttributeDefinition activityAttributeDefinition = attributeDefinitions[i];
				int attributeIndex = activityAttributeDefinition.AttributeIndex;
				List<ActivityAttributeScore> list = Table[attributeIndex];
				ActivityAttributeScore activityAttributeScore = default(ActivityAttributeScore);
				activityAttributeScore.activity = instance;
				activityAttributeScore.definition = activityAttributeDefinition;
				// Provider entries hold a score of 0; no calculation is read for them.
				activityAttributeScore.score = 0f;
				list.Add(activityAttributeScore);
			}
			return;
		}
		ActivityAttributeModifierCalculation activityAttributeModifierCalculation = (ActivityAttributeModifierCalculation)instance.CalculationInstance;
		ActivityAttributeDefinition calculationDefinition = (ActivityAttributeDefinition)activityAttributeModifierCalculation.DataInstance.SourceDataDefinition;
		int calculationIndex = calculationDefinition.AttributeIndex;
		List<ActivityAttributeScore> scores = Table[calculationIndex];
		ActivityAttributeScore calculatedScore = default(ActivityAttributeScore);
		calculatedScore.activity = instance;
		calculatedScore.definition = calculationDefinition;
		calculatedScore.score = activityAttributeModifierCalculation.Score;
		scores.Add(calculatedScore);
	}

	public void Remove(ActivityInstance instance)
	{
		if (instance is IActivityAttributeModifierProvider activityAttributeModifierProvider)
		{
			ActivityAttributeDefinition[] attributeDefinitions = activityAttributeModifierProvider.GetAttributeDefinitions();
			for (int i = 0; i < attributeDefinitions.Length; i++)
			{
				ActivityAttributeDefinition activityAttributeDefinition = attributeDefinitions[i];
				int attributeIndex = activityAttributeDefinition.AttributeIndex;
				// RemoveAll drops every entry of the activity in that list. A provider with two
				// definitions on index 2 loses both on the first pass, and the second pass finds
				// none.
				Table[attributeIndex].RemoveAll((ActivityAttributeScore x) => x.activity == instance);
			}
			return;
		}
		ActivityAttributeModifierCalculation activityAttributeModifierCalculation = (ActivityAttributeModifierCalculation)instance.CalculationInstance;
		ActivityAttributeDefinition calculationDefinition = (ActivityAttributeDefinition)activityAttributeModifierCalculation.DataInstance.SourceDataDefinition;
		Table[calculationDefinition.AttributeIndex].RemoveAll((ActivityAttributeScore x) => x.activity == instance);
	}

	public void Clear()
	{
		int tableLength = Table.Length;
		for (int i = 0; i < tableLength; i++)
		{
			Table[i].Clear();
		}
	}
}
