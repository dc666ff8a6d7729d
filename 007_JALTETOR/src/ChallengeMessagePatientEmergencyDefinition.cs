/*
 * Serializable patient-emergency challenge-message definition; its CreateMessage override receives
 * a challenge and response callback and returns null.
 */
using System;

namespace JALTETOR
{
	[Serializable]
	public class ChallengeMessagePatientEmergencyDefinition : ChallengeMessageDefinition
	{
		public override ChallengeMessage CreateMessage(Challenge challenge, Func<int, bool> response)
		{
			return null;
		}

		public ChallengeMessagePatientEmergencyDefinition()
		{
		}
	}
}
