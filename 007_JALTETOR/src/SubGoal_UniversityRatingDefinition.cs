using System;
using BELLENO.Core.Localisation;

namespace JALTETOR;

/// <summary>
/// Serializable settings for a sub-goal on a university rating for a course, with a float required
/// rating and an IsRelative flag.
/// </summary>
[Serializable]
public class SubGoal_UniversityRatingDefinition : SubGoalDefinition
{
	public LocalisedString Description;
	public CourseLiteDefinition CourseDefinition;
	public float RequiredRating;
	public bool IsRelative;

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
