/*
 * Holds serializable settings for a sub-goal about starting a training session, pairing a staff
 * type and a qualification definition with a localised description.
 */
using System;

namespace JALTETOR
{
	[Serializable]
	public class SubGoal_StartTrainingSessionDefinition : SubGoalDefinition
	{
		public BELLENO.Core.Localisation.LocalisedString Description;

		public StaffType StaffType;

		public QualificationLiteDefinition Qualification;

		public override bool KeepRunningIfComplete => false;

		public override ISubGoal CreateSubGoal()
		{
			return null;
		}
	}
}
