/*
 * Inbox message for a disaster challenge; MessageType returns the enum default.
 */
namespace JALTETOR;

public class ChallengeDisasterMessage : ChallengeMessage
{
	public override EInboxMessageType MessageType
	{
		get
		{
			return default(EInboxMessageType);
		}
	}
}
