/*
 * Serializable definition naming a course, a level, an IsRelative flag and a description;
 * CreateSubGoal hands it to a new SubGoal_HaveCourseAtLevel.
 */
using System;
using BELLENO.Core.Localisation;

namespace JALTETOR
{
	[Serializable]
	public class SubGoal_HaveCourseAtLevelDefinition : SubGoalDefinition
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
			return new SubGoal_HaveCourseAtLevel(this);
		}

		public bool IsRelative;

		public CourseLiteDefinition Course;

		public int Level;

		public LocalisedString Description;
	}
}
