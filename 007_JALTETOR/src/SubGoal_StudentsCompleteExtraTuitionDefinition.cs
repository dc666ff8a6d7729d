/*
 * Holds serializable settings for a sub-goal needing a target count of students to complete extra
 * tuition.
 */
using System;

namespace JALTETOR
{
	[Serializable]
	public class SubGoal_StudentsCompleteExtraTuitionDefinition : SubGoalDefinition
	{
		public BELLENO.Core.Localisation.LocalisedString Description;

		public int TargetCount;

		public override bool KeepRunningIfComplete => false;

		public override ISubGoal CreateSubGoal()
		{
			return null;
		}
	}
}
