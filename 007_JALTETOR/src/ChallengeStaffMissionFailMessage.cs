/*
 * Popup-reward message for a failed staff mission; MessageType returns the default.
 */
namespace JALTETOR
{
	public class ChallengeStaffMissionFailMessage : MessagePopupReward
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
