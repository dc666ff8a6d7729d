/*
 * Serializable reward-popup definition for inspection results; CreateMessage takes an objective, a
 * reward list and an optional response callback, and returns null.
 */
using System;
using System.Collections.Generic;

namespace JALTETOR;

[Serializable]
public class ChallengeMessageInspectionResultDefinition : MessagePopupRewardDefinition
{
	public override Message CreateMessage(Objective objective, List<IReward> rewards, Func<int, bool> response = null)
	{
		return null;
	}
}
