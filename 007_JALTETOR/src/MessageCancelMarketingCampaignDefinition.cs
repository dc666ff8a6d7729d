using System;

namespace JALTETOR;

[Serializable]
public class MessageCancelMarketingCampaignDefinition : MessagePopupDefinition
{
	public Message CreateMessage(MarketingCampaign campaign, Func<int, bool> response = null)
	{
		// The message is built from the campaign's ended-message definition, not from this one.
		MessageCancelMarketingCampaign messageCancelMarketingCampaign = Message.Factory<MessageCancelMarketingCampaign>(campaign.MarketingCampaignDefinition.Lifecycle.EndedMessage, campaign);
		return messageCancelMarketingCampaign;
	}
}
