/*
 * Serializable settings for a plot-purchase sub-goal: a target count and three flags that decide
 * which plots count.
 */
using System;
using BELLENO.Core.Localisation;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public class SubGoal_PurchasePlotsDefinition : SubGoalDefinition
{
    public LocalisedString Description;

    public int TargetCount;

    public bool OnlyCountStudentIntakePlots;

    public bool CountInitialScenarioPlots;

    public bool CountAlreadyPurchasedPlots;

    /// <summary>
    /// Always false, whatever the three flags are set to.
    /// </summary>
    public override bool KeepRunningIfComplete => default(bool);

    public override ISubGoal CreateSubGoal()
    {
        return null;
    }
}
