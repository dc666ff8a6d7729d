/*
 * Reward popup message for challenge event results; MessageType returns the enum default.
 */
namespace JALTETOR;

public class ChallengeEventResultMessage : MessagePopupReward
{
	public override EInboxMessageType MessageType
	{
		get
		{
			return default(EInboxMessageType);
		}
	}
}
