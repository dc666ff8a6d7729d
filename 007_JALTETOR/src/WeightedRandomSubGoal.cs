/*
 * Picks at most one sub-goal definition from a weighted list by subtracting weights from a single
 * random roll. Prerequisites are stored but not consulted when picking.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace JALTETOR
{
	[Serializable]
	public class WeightedRandomSubGoal
	{
		[Serializable]
		public class WeightedSubGoal
		{
			public float Weight;

			[SerializeReference]
			public IPrerequisite[] Prerequisites;

			[SerializeReference]
			public SubGoalDefinition SubGoal;

			public bool IsValid()
			{
				return SubGoal != null;
			}
		}

		public WeightedSubGoal[] SubGoals;

		public bool IsValid()
		{
			return SubGoals != null && SubGoals.Length != 0;
		}

		public List<SubGoalDefinition> Get()
		{
			List<SubGoalDefinition> result = new List<SubGoalDefinition>();
			if (!IsValid())
			{
				return result;
			}
			float totalWeight = SubGoals.Sum((WeightedSubGoal goal) => goal.Weight);
			// Example: with weights 1 and 3 and a roll of 2.5, the first entry leaves 1.5 and the
			// second leaves -1.5, so the second entry is picked.
			float roll = UnityEngine.Random.Range(0f, totalWeight);
			foreach (WeightedSubGoal weightedGoal in SubGoals)
			{
				roll -= weightedGoal.Weight;
				if (roll <= 0f)
				{
					// If the chosen entry has no SubGoal, the result stays empty instead of
					// falling through to the next entry.
					if (weightedGoal.IsValid())
					{
						result.Add(weightedGoal.SubGoal);
					}
					break;
				}
			}
			return result;
		}
	}
}
