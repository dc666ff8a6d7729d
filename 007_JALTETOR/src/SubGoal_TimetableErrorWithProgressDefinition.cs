/*
 * A timetable-error sub-goal definition that also keeps the with-progress error message and
 * overrides CreateSubGoal to build its own ISubGoal.
 */
using System;

namespace JALTETOR;

[Serializable]
public class SubGoal_TimetableErrorWithProgressDefinition : SubGoal_TimetableErrorDefinition
{
	/// <summary>
	/// readonly, so it can be assigned only during construction and stays fixed for the object's
	/// life.
	/// </summary>
	private readonly TimetableErrorWithProgressMessage _error;

	public override ISubGoal CreateSubGoal()
	{
		return default(ISubGoal);
	}

	public SubGoal_TimetableErrorWithProgressDefinition(TimetableErrorWithProgressMessage error, bool showRequiredIn)
	{
	}
}
