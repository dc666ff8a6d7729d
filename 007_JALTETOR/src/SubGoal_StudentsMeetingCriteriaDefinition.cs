/*
 * Serializable settings for a sub-goal counting students that meet a configurable criterion, with
 * CreateSubGoal producing the running ISubGoal.
 */
using System;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public class SubGoal_StudentsMeetingCriteriaDefinition : SubGoalDefinition
{
	public int TargetCount;

	/// <summary>
	/// SerializeReference lets Unity store the concrete StudentCriteria subclass, such as
	/// StudentCriteria_AssessmentScore, with its own fields.
	/// </summary>
	[SerializeReference]
	public StudentCriteria Criteria;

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
