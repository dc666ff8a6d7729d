/*
 * Serializable definition holding a description, a required count and a forced-variable flag;
 * CreateSubGoal passes it to a new SubGoal_ExpelStudent.
 */
using System;
using BELLENO.Core.Localisation;

namespace JALTETOR
{
	[Serializable]
	public class SubGoal_ExpelStudentDefinition : SubGoalDefinition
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
			return new SubGoal_ExpelStudent(this);
		}

		public LocalisedString Description;

		public int RequiredCount;

		public bool UseForcedVariable;
	}
}
