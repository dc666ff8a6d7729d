/*
 * Serializable settings for a sub-goal on total stars: a description, a target count and the
 * LevelConfig it reads, built by CreateSubGoal.
 */
using System;
using BELLENO.Core.Localisation;

namespace JALTETOR;

[Serializable]
public class SubGoal_TotalStarsDefinition : SubGoalDefinition
{
	public LocalisedString Description;
	public int TargetCount;
	public LevelConfig LevelConfig;

	public override bool KeepRunningIfComplete
	{
		get
		{
			return default(bool);
		}
	}

	public override ISubGoal CreateSubGoal()
	{
		return default(ISubGoal);
	}
}
