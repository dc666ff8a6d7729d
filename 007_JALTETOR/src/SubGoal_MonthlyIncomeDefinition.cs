/*
 * Serializable settings for a monthly-income sub-goal: a target amount, a profit flag and a
 * description.
 */
using System;
using BELLENO.Core.Localisation;

namespace JALTETOR;

[Serializable]
public class SubGoal_MonthlyIncomeDefinition : SubGoalDefinition
{
    /// <summary>
    /// Being a long, the target can go above int's maximum of 2,147,483,647.
    /// </summary>
    public long Target;

    public bool UseProfit;

    public LocalisedString Description;

    public override bool KeepRunningIfComplete => default(bool);

    public override ISubGoal CreateSubGoal()
    {
        return null;
    }
}
