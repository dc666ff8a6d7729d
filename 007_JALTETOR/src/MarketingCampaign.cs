namespace JALTETOR
{
    /// <summary>
    /// A running marketing campaign.
    /// </summary>
    public class MarketingCampaign
    {
        /// <summary>
        /// The definition the campaign runs.
        /// </summary>
        public MarketingDefinition MarketingCampaignDefinition { get; set; }

        public int Id { get; set; }

        public MarketingCampaignData Data { get; set; }

        public CampaignImpact Impact { get; } = new CampaignImpact();

        public float CurrentProgressPercentage { get; set; }

        public float MaxProgressPercentage { get; set; } = 100f;

        public float MinProgressPercentage { get; set; }

        /// <summary>
        /// What the campaign gives: progress an hour and the campus and course reputation it adds.
        /// </summary>
        public class CampaignImpact
        {
            public float ProgressPerHour;
            public float CampusReputation;
            public float CourseReputation;
        }
    }
}
