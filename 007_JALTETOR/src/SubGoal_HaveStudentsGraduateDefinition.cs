/*
 * Serializable definition holding a target count, an array of courses and a description;
 * CreateSubGoal hands it to a new SubGoal_HaveStudentsGraduate.
 */
using System;
using BELLENO.Core.Localisation;

namespace JALTETOR
{
	[Serializable]
	public class SubGoal_HaveStudentsGraduateDefinition : SubGoalDefinition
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
			return new SubGoal_HaveStudentsGraduate(this);
		}

		public int Target;

		public CourseLiteDefinition[] Courses;

		public LocalisedString Description;
	}
}
