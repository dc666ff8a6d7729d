/*
 * Holds serializable settings for a sub-goal about levelling up a student club by a given number
 * of levels.
 */
using System;

namespace JALTETOR
{
	[Serializable]
	public class SubGoal_StudentClubLevelUpDefinition : SubGoalDefinition
	{
		public BELLENO.Core.Localisation.LocalisedString Description;

		public int NumLevels;

		public ClubLiteDefinition ClubDefinition;

		public override bool KeepRunningIfComplete => false;

		public override ISubGoal CreateSubGoal()
		{
			return null;
		}
	}
}
