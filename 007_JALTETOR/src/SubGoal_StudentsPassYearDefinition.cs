/*
 * Serializable settings for a sub-goal about students passing a year, combining a target count, a
 * score threshold, a required grade and a course. CreateSubGoal builds the running ISubGoal from
 * them.
 */
using System;
using UnityEngine;

using BELLENO.Core.Localisation;

namespace JALTETOR;

[Serializable]
public class SubGoal_StudentsPassYearDefinition : SubGoalDefinition
{
	public LocalisedString Description;
	public int TargetCount;

	/// <summary>
	/// Unlike the public settings here, this one is private but still serialized by Unity, so only
	/// asset data or the inspector set it.
	/// </summary>
	[UnityEngine.SerializeField] private int ScoreThreshold;

	public EGrade RequiredGrade;

	public CourseLiteDefinition CourseDefinition;

	public int TargetPercent
	{
		get
		{
			return default(int);
		}
	}

	public override bool KeepRunningIfComplete
	{
		get
		{
			return default(bool);
		}
	}

	public override ISubGoal CreateSubGoal()
	{
		return default(ISubGoal);
	}
}
