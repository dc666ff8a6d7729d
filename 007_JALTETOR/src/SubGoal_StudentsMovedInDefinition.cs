/*
 * Serializable settings for a sub-goal about students moving in: a localised description and a
 * target count, turned into an ISubGoal by CreateSubGoal.
 */
using System;
using BELLENO.Core.Localisation;

namespace JALTETOR;

[Serializable]
public class SubGoal_StudentsMovedInDefinition : SubGoalDefinition
{
	public LocalisedString Description;
	public int TargetCount;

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
