/*
 * Serializable ChallengeScoreDefinition subtype with one flag, IncludeSummerBreak, plus its
 * CreateSubGoal override.
 */
using System;
using MessagePack;
using BELLENO.Core;

namespace JALTETOR;

[Serializable]
public class ChallengeScore_Time : ChallengeScoreDefinition
{
	public bool IncludeSummerBreak;

	public override ISubGoal CreateSubGoal()
	{
		return null;
	}

	public ChallengeScore_Time()
	{
	}
}
