/*
 * Serializable settings for an item-upgrade sub-goal: how many items to upgrade, which item, the
 * level, and whether items that already exist count.
 */
using System;
using BELLENO.Core.Localisation;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public class SubGoal_ItemsUpgradeDefinition : SubGoalDefinition
{
    public LocalisedString Description;

    public int TargetCount;

    public GameItemLiteDefinition Item;

    public int Level;

    public bool IncludeExisting;

    /// <summary>
    /// default(bool) is false, so this override always reports false.
    /// </summary>
    public override bool KeepRunningIfComplete => default(bool);

    public override ISubGoal CreateSubGoal()
    {
        return null;
    }
}
