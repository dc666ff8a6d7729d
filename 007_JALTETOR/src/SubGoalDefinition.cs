using System;
using BELLENO.Core;
using BELLENO.Core.Localisation;
using BELLENO.Core.Logging;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

/// <summary> The base definition for a sub goal </summary>
[Serializable]
public abstract class SubGoalDefinition
{
    /// <summary> Gets a value indicating whether to track this sub goal or not </summary>
    public bool Deprecated;

    /// <summary> The id a save records this sub goal under </summary>
    public int Id;

    /// <summary> How the objective counts this sub goal towards its completion </summary>
    public ESelectionType SelectionType;

    /// <summary>
    ///     If this true, then any objective that keep running will no longer be affected by the complete state of this.
    /// </summary>
    public bool NegateSuccessCriteria;

    /// <summary>
    ///     Any message to display when the goal is hovered over. If null, then will default to the details shown in the
    ///     objective
    ///     tooltip
    /// </summary>
    public LocalisedString TooltipMessage;

    /// <summary> Logging level for this objective </summary>
    public LogLevel LoggingLevel { get; } = LogLevel.None;

    /// <summary> If sub-goals complete should objectives on it remain active or not </summary>
    public abstract bool KeepRunningIfComplete { get; }

    /// <summary> Creates an instance of the sub-goal controller from this description </summary>
    /// <returns> The sub-goal created </returns>
    public abstract ISubGoal CreateSubGoal();

    /// <summary> Gets the icon to display for this sub-goal </summary>
    public virtual AssetReferenceAtlasedSprite GetSubgoalIcon()
    {
        // The base provides no icon; subclasses override to supply one.
        return null;
    }
}
