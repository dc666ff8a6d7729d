/*
 * Serializable definition with a description, an IncludeExisting flag, a required count, a
 * StaffType and a list of integer qualifications; CreateSubGoal hands it to a new
 * SubGoal_HireStaff.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core.Localisation;

namespace JALTETOR
{
	[Serializable]
	public class SubGoal_HireStaffDefinition : SubGoalDefinition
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
			return new SubGoal_HireStaff(this);
		}

		public LocalisedString Description;

		public bool IncludeExisting;

		public int RequiredCount;

		public StaffType StaffType;

		public List<int> Qualifications;
	}
}
