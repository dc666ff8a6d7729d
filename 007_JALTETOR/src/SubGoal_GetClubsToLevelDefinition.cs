/*
 * Serializable definition pairing a target count with a level and a description; CreateSubGoal
 * hands it to a new SubGoal_GetClubsToLevel.
 */
using System;
using BELLENO.Core.Localisation;

namespace JALTETOR
{
	[Serializable]
	public class SubGoal_GetClubsToLevelDefinition : SubGoalDefinition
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
			return new SubGoal_GetClubsToLevel(this);
		}

		public int Target;

		public int Level;

		public LocalisedString Description;
	}
}
