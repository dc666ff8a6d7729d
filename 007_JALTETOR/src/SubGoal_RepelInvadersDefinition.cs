/*
 * Serializable settings for an invader sub-goal, holding just a target count and a localised
 * description.
 */
using System;
using BELLENO.Core.Localisation;

namespace JALTETOR;

[Serializable]
public class SubGoal_RepelInvadersDefinition : SubGoalDefinition
{
    public LocalisedString Description;

    public int TargetCount;

    /// <summary>
    /// Always false, because default(bool) is false.
    /// </summary>
    public override bool KeepRunningIfComplete => default(bool);

    public override ISubGoal CreateSubGoal()
    {
        return null;
    }
}
