namespace JALTETOR
{
    /// <summary>
    /// A running marketing campaign.
    /// </summary>
    public class MarketingCampaign
    {
    }
}
