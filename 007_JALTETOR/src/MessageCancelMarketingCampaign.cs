/*
 * Pop-up about cancelling a marketing campaign. The factory's first subject becomes Campaign, or
 * null when it is missing or of another type.
 */
namespace JALTETOR;

public class MessageCancelMarketingCampaign : MessagePopup
{
	public MarketingCampaign Campaign { get; private set; }

	protected override void SetSubjects(object[] subjects)
	{
		Campaign = subjects.Length > 0 ? subjects[0] as MarketingCampaign : null;
	}
}
