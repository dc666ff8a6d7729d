/*
 * Holds serializable settings for a sub-goal about the share of students with accommodation,
 * stored as a float target percent.
 */
using System;

namespace JALTETOR
{
	[Serializable]
	public class SubGoal_StudentsHaveAccommodationDefinition : SubGoalDefinition
	{
		public BELLENO.Core.Localisation.LocalisedString Description;

		public float TargetPercent;

		public override bool KeepRunningIfComplete => false;

		public override ISubGoal CreateSubGoal()
		{
			return null;
		}
	}
}
