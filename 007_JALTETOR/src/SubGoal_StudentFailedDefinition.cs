/*
 * Holds serializable settings for a sub-goal counting failed students, with a required count and
 * description.
 */
using System;

namespace JALTETOR
{
	[Serializable]
	public class SubGoal_StudentFailedDefinition : SubGoalDefinition
	{
		public BELLENO.Core.Localisation.LocalisedString Description;

		public int RequiredCount;

		public override bool KeepRunningIfComplete => false;

		public override ISubGoal CreateSubGoal()
		{
			return null;
		}
	}
}
