/*
 * Serializable ChallengeScoreDefinition subtype with one int setting, PointsPerPecent, plus its
 * CreateSubGoal override.
 */
using System;
using MessagePack;
using BELLENO.Core;

namespace JALTETOR;

[Serializable]
public class ChallengeScore_Happiness : ChallengeScoreDefinition
{
	public int PointsPerPecent;

	public override ISubGoal CreateSubGoal()
	{
		return null;
	}

	public ChallengeScore_Happiness()
	{
	}
}
