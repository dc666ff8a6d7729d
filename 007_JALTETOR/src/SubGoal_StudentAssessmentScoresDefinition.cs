/*
 * Holds serializable settings for a student assessment score sub-goal, combining a relative flag
 * with its own maximum, a score mode, a required percent and grade, and an optional course.
 */
using System;
using UnityEngine;

namespace JALTETOR
{
	[Serializable]
	public class SubGoal_StudentAssessmentScoresDefinition : SubGoalDefinition
	{
		/// <summary>
		/// Stored by position, Average is 0 and Highest is 1, so inserting or reordering values
		/// changes existing saved data.
		/// </summary>
		public enum Score
		{
			Average,
			Highest
		}

		public bool IsRelative;

		public int IsRelativeMaximum;

		public Score ScoreType;

		/// <summary>
		/// SerializeField makes Unity save and show this private value in the Inspector while
		/// keeping it out of the class's public members.
		/// </summary>
		[SerializeField]
		private int RequiredPercent;

		public EGrade RequiredGrade;

		public CourseLiteDefinition CourseDefinition;

		public BELLENO.Core.Localisation.LocalisedString Description;

		public int TargetPercent => default(int);

		public override bool KeepRunningIfComplete => false;

		public override ISubGoal CreateSubGoal()
		{
			return null;
		}
	}
}
