/*
 * Serializable definition storing an amount to earn and a localised description; CreateSubGoal
 * passes it to a new SubGoal_EarnKudosh.
 */
using System;
using BELLENO.Core.Localisation;

namespace JALTETOR
{
	[Serializable]
	public class SubGoal_EarnKudoshDefinition : SubGoalDefinition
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
			return new SubGoal_EarnKudosh(this);
		}

		public int AmountToEarn;

		public LocalisedString Description;
	}
}
