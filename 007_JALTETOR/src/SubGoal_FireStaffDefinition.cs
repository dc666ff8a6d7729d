/*
 * Serializable definition holding a description, a required count and a StaffType; CreateSubGoal
 * passes it to a new SubGoal_FireStaff.
 */
using System;
using BELLENO.Core.Localisation;

namespace JALTETOR
{
	[Serializable]
	public class SubGoal_FireStaffDefinition : SubGoalDefinition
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
			return new SubGoal_FireStaff(this);
		}

		public LocalisedString Description;

		public int RequiredCount;

		public StaffType StaffType;
	}
}
