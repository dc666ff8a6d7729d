/*
 * Serializable definition with an amount to earn, an income source, two option flags and a
 * description, all handed over when CreateSubGoal builds a SubGoal_EarnMoney from this object.
 */
using System;
using BELLENO.Core.Localisation;

namespace JALTETOR
{
	[Serializable]
	public class SubGoal_EarnMoneyDefinition : SubGoalDefinition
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
			return new SubGoal_EarnMoney(this);
		}

		public int AmountToEarn;

		public EIncomeSource Source;

		public bool CountPreviousArtefactsFound;

		public bool IncludeObjectivesIncomeWithSourceAny;

		public LocalisedString Description;
	}
}
