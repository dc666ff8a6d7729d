/*
 * Serializable settings for a sub-goal on university level, with a float required level and a
 * KeepRunning flag, built into an ISubGoal.
 */
using System;
using BELLENO.Core.Localisation;

namespace JALTETOR;

[Serializable]
public class SubGoal_UniversityLevelDefinition : SubGoalDefinition
{
	/// <summary>
	/// The level is a float, so a required value can fall between whole levels.
	/// </summary>
	public LocalisedString Description;
	public float RequiredLevel;
	public bool KeepRunning;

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
