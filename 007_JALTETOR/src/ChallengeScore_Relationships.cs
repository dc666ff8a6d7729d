/*
 * Serializable ChallengeScoreDefinition subtype configured by a relation type, a level, a float
 * fail penalty and per-level float points, plus CreateSubGoal.
 */
using System;
using MessagePack;
using BELLENO.Core;

namespace JALTETOR;

[Serializable]
public class ChallengeScore_Relationships : ChallengeScoreDefinition
{
	public ERelationType RelationType;

	public int Level;

	public float StudentFailPenalty;

	public float[] PointsPerLevel;

	public override ISubGoal CreateSubGoal()
	{
		return null;
	}

	public ChallengeScore_Relationships()
	{
	}
}
