/*
 * Serializable settings for a sub-goal measured in days: a description and a day count, turned
 * into an ISubGoal by CreateSubGoal.
 */
using System;
using BELLENO.Core.Localisation;

namespace JALTETOR;

[Serializable]
public class SubGoal_TimeInDaysDefinition : SubGoalDefinition
{
	public LocalisedString Description;
	public int NumberOfDays;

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
