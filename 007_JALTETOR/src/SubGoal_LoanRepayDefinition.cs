/*
 * Serializable settings for a loan-repayment sub-goal that picks the loan by number and carries a
 * localised description.
 */
using System;
using BELLENO.Core.Localisation;

namespace JALTETOR;

[Serializable]
public class SubGoal_LoanRepayDefinition : SubGoalDefinition
{
    public int LoanNumber;

    public LocalisedString Description;

    /// <summary>
    /// Always evaluates to false.
    /// </summary>
    public override bool KeepRunningIfComplete => default(bool);

    public override ISubGoal CreateSubGoal()
    {
        return null;
    }
}
