/*
 * Popup-reward message for an invaders result; MessageType returns the enum default.
 */
namespace JALTETOR
{
	public class ChallengeInvadersResultMessage : MessagePopupReward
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
