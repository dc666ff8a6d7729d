/*
 * Challenge message for a staff mission; its MessageType getter returns the enum default.
 */
namespace JALTETOR
{
	public class ChallengeStaffMissionMessage : ChallengeMessage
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
