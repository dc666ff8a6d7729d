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
    }
}
