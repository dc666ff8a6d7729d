/*
 * Serializable settings for a landscape-tile sub-goal: a required count and a list of brush types
 * held as ints.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core.Localisation;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public class SubGoal_PlaceLandscapeTilesDefinition : SubGoalDefinition
{
    public LocalisedString Description;

    public int RequiredCount;

    public List<int> BrushType;

    /// <summary>
    /// Always false, because default(bool) is false.
    /// </summary>
    public override bool KeepRunningIfComplete => default(bool);

    public override ISubGoal CreateSubGoal()
    {
        return null;
    }
}
