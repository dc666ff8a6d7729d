/*
 * Serializable settings for a research sub-goal: the project, how many completions are needed, and
 * whether earlier completions count.
 */
using System;
using BELLENO.Core.Localisation;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public class SubGoal_ResearchCompleteProjectsDefinition : SubGoalDefinition
{
    public LocalisedString Description;

    public ResearchProjectDefinition ResearchProject;

    public int TargetCount;

    public bool IncludeExisting;

    /// <summary>
    /// Always false, because default(bool) is false.
    /// </summary>
    public override bool KeepRunningIfComplete => default(bool);

    public override ISubGoal CreateSubGoal()
    {
        return null;
    }
}
