/*
 * Inbox popup-reward message for an inspection result; MessageType returns the enum default.
 */
namespace JALTETOR
{
	public class ChallengeInspectionResultMessage : MessagePopupReward
	{
		public override EInboxMessageType MessageType
		{
			get
			{
				return default(EInboxMessageType);
			}
		}
	}
}
