/*
 * Sub-goal settings built either empty for serialization or from a timetable error message,
 * holding plain-string texts, a timed flag and progress value.
 */
using System;

namespace JALTETOR;

[Serializable]
public class SubGoal_TimetableErrorDefinition : SubGoalDefinition
{
	public string Description;
	public bool IsTimed;
	public float TimeProgress;
	public string TimeMessage;

	public SubGoal_TimetableErrorDefinition()
	{
	}

	/// <summary>
	/// The with-progress definition's constructor names no base call, so it chains to the
	/// parameterless constructor above instead of this one.
	/// </summary>
	public SubGoal_TimetableErrorDefinition(TimetableErrorMessage error, bool showRequiredIn)
	{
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
