/*
 * Popup-reward message for a patient-emergency result; MessageType returns the enum default.
 */
namespace JALTETOR
{
	public class ChallengePatientEmergencyResultMessage : MessagePopupReward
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
