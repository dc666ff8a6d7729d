/*
 * Inbox message for an inspection challenge; MessageType returns the enum default.
 */
namespace JALTETOR;

public class ChallengeInspectionMessage : ChallengeMessage
{
	public override EInboxMessageType MessageType
	{
		get
		{
			return default(EInboxMessageType);
		}
	}
}
