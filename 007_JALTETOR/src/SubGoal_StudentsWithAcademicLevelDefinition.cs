/*
 * Serializable settings for a sub-goal about students at an academic level in a course, with flags
 * KeepRunning, IsCumulative and IncludeExisting and a localised description. CreateSubGoal builds
 * the ISubGoal.
 */
using System;
using BELLENO.Core.Localisation;

namespace JALTETOR;

[Serializable]
public class SubGoal_StudentsWithAcademicLevelDefinition : SubGoalDefinition
{
	public int Count;
	public int Level;
	public CourseLiteDefinition Course;
	public bool KeepRunning;
	public bool IsCumulative;
	public bool IncludeExisting;
	public LocalisedString Description;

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
