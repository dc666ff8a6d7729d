/*
 * Serializable popup-reward definition for a successful staff mission; its CreateMessage override
 * takes objective, rewards and an optional response and returns null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace JALTETOR
{
	[Serializable]
	public class ChallengeMessageStaffMissionSuccessDefinition : MessagePopupRewardDefinition
	{
		public override Message CreateMessage(Objective objective, List<IReward> rewards, [Optional] Func<int, bool> response)
		{
			return null;
		}

		public ChallengeMessageStaffMissionSuccessDefinition()
		{
		}
	}
}
