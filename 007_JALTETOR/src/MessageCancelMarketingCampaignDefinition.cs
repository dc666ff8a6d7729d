/*
 * Creates the cancel-campaign pop-up for a given campaign.
 */
using System;

namespace JALTETOR;

[Serializable]
public class MessageCancelMarketingCampaignDefinition : MessagePopupDefinition
{
	/// <summary>
	/// Calls the factory overload that takes subjects, so the campaign arrives as subjects[0] and
	/// SetSubjects stores it as Campaign.
	/// </summary>
	public Message CreateMessage(MarketingCampaign campaign, Func<int, bool> response = null)
	{
		// The message is built from this cancel definition.
		MessageCancelMarketingCampaign messageCancelMarketingCampaign = Message.Factory<MessageCancelMarketingCampaign>(this, campaign);
		return messageCancelMarketingCampaign;
	}
}
