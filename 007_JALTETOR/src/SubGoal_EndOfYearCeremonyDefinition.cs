/*
 * Serializable definition carrying only a localised description; CreateSubGoal passes it to a new
 * SubGoal_EndOfYearCeremony, and KeepRunningIfComplete is always false.
 */
using System;
using BELLENO.Core.Localisation;

namespace JALTETOR
{
	[Serializable]
	public class SubGoal_EndOfYearCeremonyDefinition : SubGoalDefinition
	{
		public override bool KeepRunningIfComplete
		{
			get
			{
				return false;
			}
		}

		public override ISubGoal CreateSubGoal()
		{
			return new SubGoal_EndOfYearCeremony(this);
		}

		public LocalisedString Description;
	}
}
