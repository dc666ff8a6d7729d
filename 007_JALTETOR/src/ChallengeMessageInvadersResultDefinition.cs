/*
 * Serializable popup-reward definition for invaders results, overriding CreateMessage with
 * objective, rewards and response parameters; it returns null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace JALTETOR
{
	[Serializable]
	public class ChallengeMessageInvadersResultDefinition : MessagePopupRewardDefinition
	{
		/// <summary>
		/// With OptionalAttribute, C# callers may omit response, which then arrives as null.
		/// </summary>
		public override Message CreateMessage(Objective objective, List<IReward> rewards, [Optional] Func<int, bool> response)
		{
			return null;
		}

		public ChallengeMessageInvadersResultDefinition()
		{
		}
	}
}
