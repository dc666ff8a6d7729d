/*
 * Holds serializable settings for a student relationship sub-goal needing a count of relationships
 * of a given type at a required level.
 */
using System;

namespace JALTETOR
{
	[Serializable]
	public class SubGoal_StudentRelationshipDevelopmentDefinition : SubGoalDefinition
	{
		public BELLENO.Core.Localisation.LocalisedString Description;

		public int RequiredCount;

		public int RequiredLevel;

		public ERelationType RequiredType;

		public override bool KeepRunningIfComplete => false;

		public override ISubGoal CreateSubGoal()
		{
			return null;
		}
	}
}
