/*
 * Serializable settings for a sub-goal about students and a club: a description, RequiredCount,
 * the IncludeExisting flag and the club. CreateSubGoal is the factory that turns these settings
 * into a running ISubGoal.
 */
using System;
using BELLENO.Core.Localisation;

namespace JALTETOR;

[Serializable]
public class SubGoal_StudentsJoinClubsDefinition : SubGoalDefinition
{
	public LocalisedString Description;
	public int RequiredCount;
	public bool IncludeExisting;
	public ClubLiteDefinition Club;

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
