/*
 * Holds serializable settings for a self-study sub-goal: a target count, whether starting or
 * completing is checked, optional course, room and item definitions, and an assessment score or
 * grade.
 */
using System;
using UnityEngine;

namespace JALTETOR
{
	[Serializable]
	public class SubGoal_StudentsCompleteSelfStudyDefinition : SubGoalDefinition
	{
		/// <summary>
		/// Serialized by position, so Complete is 0 and Start is 1; keep this order to preserve
		/// saved data.
		/// </summary>
		public enum ECheckType
		{
			Complete,
			Start
		}

		public BELLENO.Core.Localisation.LocalisedString Description;

		public int TargetCount;

		public ECheckType CheckType;

		public CourseLiteDefinition CourseDefinition;

		public RoomLiteDefinition RoomDefinition;

		public GameItemLiteDefinition ItemDefinition;

		/// <summary>
		/// SerializeField lets Unity save and edit this private float without exposing it publicly.
		/// </summary>
		[SerializeField]
		private float AssessmentScore;

		public EGrade RequiredGrade;

		public float TargetPercent => 0f;

		public override bool KeepRunningIfComplete => false;

		public override ISubGoal CreateSubGoal()
		{
			return null;
		}
	}
}
