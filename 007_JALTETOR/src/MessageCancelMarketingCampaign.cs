namespace JALTETOR;

public class MessageCancelMarketingCampaign : MessagePopup
{
	/// <summary>
	/// The campaign this cancel confirmation refers to.
	/// </summary>
	public MarketingCampaign Campaign { get; }
}
