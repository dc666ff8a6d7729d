/*
 * Serializable popup-reward definition for miscellaneous challenge results that also implements
 * IMessageAdvisorDefinition, so it offers two CreateMessage overloads, both returning null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace JALTETOR
{
	[Serializable]
	public class ChallengeMessageMiscResultDefinition : MessagePopupRewardDefinition, IMessageAdvisorDefinition
	{
		public override Message CreateMessage(Objective objective, List<IReward> rewards, [Optional] Func<int, bool> response)
		{
			return null;
		}

		/// <summary>
		/// IMessageAdvisorDefinition overload: takes only the response callback, with no objective
		/// or rewards.
		/// </summary>
		public MessageAdvisor CreateMessage(Func<int, bool> response)
		{
			return null;
		}

		public ChallengeMessageMiscResultDefinition()
		{
		}
	}
}
