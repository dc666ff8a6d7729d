/*
 * Serializable settings for a sub-goal that waits: a localised description and a float time, built
 * into an ISubGoal by CreateSubGoal.
 */
using System;
using BELLENO.Core.Localisation;

namespace JALTETOR;

[Serializable]
public class SubGoal_WaitDefinition : SubGoalDefinition
{
	public LocalisedString Description;
	public float Time;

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
