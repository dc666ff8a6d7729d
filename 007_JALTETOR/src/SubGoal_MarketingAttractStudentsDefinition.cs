/*
 * Serializable settings for a marketing sub-goal about attracting students, with a target count
 * and a course definition.
 */
using System;
using BELLENO.Core.Localisation;

namespace JALTETOR;

[Serializable]
public class SubGoal_MarketingAttractStudentsDefinition : SubGoalDefinition
{
    public LocalisedString Description;

    public int TargetCount;

    public CourseLiteDefinition CourseDefinition;

    /// <summary>
    /// Always false, because default(bool) is false.
    /// </summary>
    public override bool KeepRunningIfComplete => default(bool);

    public override ISubGoal CreateSubGoal()
    {
        return null;
    }
}
