/*
 * Serializable popup-reward definition for a failed staff mission; its CreateMessage override,
 * given objective, rewards and an optional response, returns null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace JALTETOR
{
	[Serializable]
	public class ChallengeMessageStaffMissionFailDefinition : MessagePopupRewardDefinition
	{
		public override Message CreateMessage(Objective objective, List<IReward> rewards, [Optional] Func<int, bool> response)
		{
			return null;
		}

		public ChallengeMessageStaffMissionFailDefinition()
		{
		}
	}
}
