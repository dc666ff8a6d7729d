/*
 * Serializable settings for a sub-goal about starting marketing campaigns, with a target count and
 * a marketing definition; the fields match the complete-campaign definition.
 */
using System;
using BELLENO.Core.Localisation;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public class SubGoal_MarketingStartCampaignDefinition : SubGoalDefinition
{
    public LocalisedString Description;

    public int TargetCount;

    public MarketingLiteBaseDefinition MarketingDefinition;

    /// <summary>
    /// Always false, because default(bool) is false.
    /// </summary>
    public override bool KeepRunningIfComplete => default(bool);

    public override ISubGoal CreateSubGoal()
    {
        return null;
    }
}
