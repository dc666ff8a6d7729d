/*
 * Holds serializable settings for a student count sub-goal: a target count, a relative flag, an
 * optional course and a score mode from the nested enum.
 */
using System;

namespace JALTETOR
{
	[Serializable]
	public class SubGoal_StudentCountDefinition : SubGoalDefinition
	{
		/// <summary>
		/// Serialized as integers, Total is 0 and Highest is 1; adding values at the end keeps
		/// older assets valid.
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
