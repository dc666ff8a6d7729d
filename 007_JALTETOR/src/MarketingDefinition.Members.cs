using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR;

/// <summary>
/// What the marketing menus read from a campaign: its details, level, reach and timing.
/// </summary>
public abstract partial class MarketingDefinition
{
    /// <summary>
    /// The campaign's rewards, requirements, fee text and colour.
    /// </summary>
    public class CampaignDetails
    {
        public List<CourseReward> Rewards = new List<CourseReward>();
        public List<CourseRequirement> Requirements = new List<CourseRequirement>();
        public List<MarketingReward> RewardDetails = new List<MarketingReward>();
        public Color Color = Color.white;
        public int Kudos;

        public string GetFormattedKudos() => Kudos.ToString("N0");
    }

    [SerializeField]
    private CampaignDetails _definition = new CampaignDetails();

    public CampaignDetails Definition => _definition;

    public List<CourseRequirement> Requirements => _definition.Requirements;

    public int Level;

    public int TotalParticipatingAnimals;

    /// <summary>
    /// When the running campaign ends, in game seconds.
    /// </summary>
    public int CampaignEndTime;

    public bool RepeatBatch;

    public int GetTimeToComplete() => DurationInSeconds;
}
