/*
 * Holds serializable settings for a student-applicant count sub-goal: a target count, a relative
 * flag, an optional course definition and a score mode chosen from a nested enum.
 */
using System;

namespace JALTETOR
{
	[Serializable]
	public class SubGoal_StudentApplicantsCountDefinition : SubGoalDefinition
	{
		/// <summary>
		/// Unity saves enum fields as integers, so Total stays 0 and Highest stays 1 only while
		/// this order is kept; reordering would change what existing assets mean.
		/// </summary>
		public enum Score
		{
			Total,
			Highest
		}

		public bool IsRelative;

		public Score ScoreType;

		public int TargetCount;

		public CourseLiteDefinition CourseDefinition;

		public BELLENO.Core.Localisation.LocalisedString Description;

		public override bool KeepRunningIfComplete => false;

		public override ISubGoal CreateSubGoal()
		{
			return null;
		}
	}
}
