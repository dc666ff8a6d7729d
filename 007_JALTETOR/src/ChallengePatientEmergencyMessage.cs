/*
 * Challenge message for a patient emergency; MessageType returns the enum default.
 */
namespace JALTETOR
{
	public class ChallengePatientEmergencyMessage : ChallengeMessage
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
