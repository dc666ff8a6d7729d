/*
 * Popup-reward message for a successful staff mission; MessageType returns the default.
 */
namespace JALTETOR
{
	public class ChallengeStaffMissionSuccessMessage : MessagePopupReward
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
