/*
 * Serializable settings for a sub-goal on winning awards: a description, a target count and the
 * Award array it draws on, built by CreateSubGoal.
 */
using System;
using BELLENO.Core.Localisation;

namespace JALTETOR;

[Serializable]
public class SubGoal_WinAwardsDefinition : SubGoalDefinition
{
	public LocalisedString Description;
	public int TargetCount;
	public Award[] Awards;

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
