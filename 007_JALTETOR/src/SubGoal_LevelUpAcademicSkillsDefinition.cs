/*
 * Serializable settings for an academic-skill sub-goal: how many skills, the level each needs, and
 * the course they belong to.
 */
using System;
using BELLENO.Core.Localisation;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public class SubGoal_LevelUpAcademicSkillsDefinition : SubGoalDefinition
{
    public LocalisedString Description;

    public int RequiredCount;

    public int RequiredLevel;

    public CourseLiteDefinition Course;

    /// <summary>
    /// Always false, because default(bool) is false.
    /// </summary>
    public override bool KeepRunningIfComplete => default(bool);

    public override ISubGoal CreateSubGoal()
    {
        return null;
    }
}
