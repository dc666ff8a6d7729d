/*
 * Challenge message for invaders; its MessageType getter returns the default EInboxMessageType.
 */
namespace JALTETOR
{
	public class ChallengeInvadersMessage : ChallengeMessage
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
