/*
 * Serializable settings for an item-placement sub-goal: a required count, a list of items, flags
 * for existing and scenario items, and int filter and room options, plus three query methods.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core.Localisation;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public class SubGoal_PlaceItemDefinition : SubGoalDefinition
{
    public LocalisedString Description;

    /// <summary>
    /// This field is separate from KeepRunningIfComplete, which stays false whatever this field
    /// holds.
    /// </summary>
    public bool KeepRunning;

    public bool IncludeExisting;

    public bool IncludeScenarioItems;

    public int RequiredCount;

    public List<GameItemLiteDefinition> Items;

    public int OptionalFilter;

    public int OptionalRoom;

    public override bool KeepRunningIfComplete => default(bool);

    public override ISubGoal CreateSubGoal()
    {
        return null;
    }

    /// <summary>
    /// Returns false for any item passed in, null included.
    /// </summary>
    public bool IsItemMatch(GameItemInstance item)
    {
        return default(bool);
    }

    /// <summary>
    /// Returns false for every definition, whatever Items contains.
    /// </summary>
    public bool ContainsItem(GameItemDefinition itemDefinition)
    {
        return default(bool);
    }

    /// <summary>
    /// Returns false whatever list is passed, even an empty one or null.
    /// </summary>
    public bool ContainsFilter(List<ItemsListFilterBase> definitionListFilters)
    {
        return default(bool);
    }
}
