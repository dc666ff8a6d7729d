/*
 * Serializable settings for a sub-goal that refers to a UIMenu and a localised description.
 */
using System;
using JALTETOR.UI;
using BELLENO.Core.Localisation;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public class SubGoal_OpenMenuDefinition : SubGoalDefinition
{
    public UIMenu Menu;

    public LocalisedString Description;

    /// <summary>
    /// Always false, because default(bool) is false.
    /// </summary>
    public override bool KeepRunningIfComplete => default(bool);

    public override ISubGoal CreateSubGoal()
    {
        return null;
    }
}
