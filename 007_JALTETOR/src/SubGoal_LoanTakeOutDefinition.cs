/*
 * Serializable settings for a loan sub-goal, holding a required amount as an int and a localised
 * description.
 */
using System;
using BELLENO.Core.Localisation;

namespace JALTETOR;

[Serializable]
public class SubGoal_LoanTakeOutDefinition : SubGoalDefinition
{
    public LocalisedString Description;

    public int RequiredAmount;

    /// <summary>
    /// Always false, since default(bool) is false.
    /// </summary>
    public override bool KeepRunningIfComplete => default(bool);

    public override ISubGoal CreateSubGoal()
    {
        return null;
    }
}
