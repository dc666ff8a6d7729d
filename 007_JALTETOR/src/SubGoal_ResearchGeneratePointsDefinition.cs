/*
 * Serializable settings for a research-points sub-goal, holding an int point target and a
 * localised description.
 */
using System;
using BELLENO.Core.Localisation;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public class SubGoal_ResearchGeneratePointsDefinition : SubGoalDefinition
{
    public LocalisedString Description;

    public int TargetPoints;

    /// <summary>
    /// Always false, because default(bool) is false.
    /// </summary>
    public override bool KeepRunningIfComplete => default(bool);

    public override ISubGoal CreateSubGoal()
    {
        return null;
    }
}
