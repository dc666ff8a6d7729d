/*
 * Sub-goal for reaching a pass rate, built on SubGoal with its own definition and save data types.
 * It takes its definition in the constructor and asks for a progress bar. It also has a year-end
 * handler for AcademicYearEnd events and two CheckCourses overloads, one with no arguments and one
 * that takes a given sequence of courses.
 */
using System.Collections;
using System.Collections.Generic;
using JALTETOR.CampusEvents;
using UnityEngine;

// ReSharper disable once CheckNamespace

namespace JALTETOR;

public class SubGoal_AchievePassRate : SubGoal<SubGoal_AchievePassRateDefinition, SubGoal_AchievePassRateSaveData>
{
    /// <summary>
    /// The definition is handed straight to the base class. This class does not keep its own copy.
    /// </summary>
    public SubGoal_AchievePassRate(SubGoal_AchievePassRateDefinition definition) : base(definition)
    {
    }

    protected override string ProgressMessageImpl => null;

    protected override ISubGoalSaveData SaveInternal()
    {
        return null;
    }

    protected override void RestoreFromSaveInternal(SubGoal_AchievePassRateSaveData data)
    {
    }

    public override float CurrentProgress
    {
        get
        {
            var score = 0.0f;
            return score;
        }
    }

    /// <summary>
    /// Asks for CurrentProgress to be shown as a bar.
    /// </summary>
    public override bool ShowProgressBar => true;
    protected override string MessageImpl => null;

    protected override void OnActivate()
    {
    }

    protected override void OnUpdate()
    {
    }

    protected override void OnOwnerAttached()
    {
    }

    protected override void OnOwnerDetached()
    {
    }

    private void OnYearEnd(AcademicYearEnd e)
    {
    }

    private void CheckCourses()
    {
    }

    /// <summary>
    /// Accepts any enumerable of CourseInstance, so callers can pass a filtered subset instead of
    /// every course.
    /// </summary>
    private void CheckCourses(IEnumerable<CourseInstance> courses)
    {
    }
}
