/*
 * Holds serializable settings for a graduation sub-goal: a target count, a private score
 * threshold, a required grade and an optional course definition.
 */
using System;
using UnityEngine;

namespace JALTETOR
{
	[Serializable]
	public class SubGoal_StudentsGraduateDefinition : SubGoalDefinition
	{
		public BELLENO.Core.Localisation.LocalisedString Description;

		public int TargetCount;

		/// <summary>
		/// SerializeField keeps this private value saved and editable in the Inspector.
		/// </summary>
		[SerializeField]
		private int ScoreThreshold;

		public EGrade RequiredGrade;

		public CourseLiteDefinition CourseDefinition;

		public int TargetPercent => 0;

		public override bool KeepRunningIfComplete => false;

		public override ISubGoal CreateSubGoal()
		{
			return null;
		}
	}
}
