/*
 * Serializable ChallengeScoreDefinition subtype for total profit that overrides CreateSubGoal and
 * adds no settings.
 */
using System;
using MessagePack;
using BELLENO.Core;

namespace JALTETOR;

[Serializable]
public class ChallengeScore_TotalProfit : ChallengeScoreDefinition
{
	public override ISubGoal CreateSubGoal()
	{
		return null;
	}

	public ChallengeScore_TotalProfit()
	{
	}
}
