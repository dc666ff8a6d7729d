/*
 * Static helpers for challenge-mode scores: comparing two scores, turning a score into display
 * text, mapping a raw score to a trophy, counting challenges, earned trophies and completed
 * challenges, noting which challenges have been seen, reading score data from an objective, and
 * playing a trophy sound. The class has no fields, so whatever these helpers count or track is
 * kept outside it.
 */
using MessagePack;
using BELLENO.Core;
using UnityEngine;

namespace JALTETOR;

public static class ChallengeScoreUtils
{
	public static bool CompareScores(ChallengeModeScore scoreA, ChallengeModeScore scoreB)
	{
		return default(bool);
	}

	public static string GetFormattedScore(ChallengeModeScore score)
	{
		return null;
	}

	/// <summary>
	/// Overload for callers holding only a raw int and its score type instead of a whole
	/// ChallengeModeScore.
	/// </summary>
	public static string GetFormattedScore(int score, EChallengeScoreType type)
	{
		return null;
	}

	public static EChallengeTrophy GetTrophyFromScore(int score)
	{
		return default(EChallengeTrophy);
	}

	public static int GetNumberOfChallenges()
	{
		return default(int);
	}

	public static int GetNumberOfEarnedTrophies()
	{
		return default(int);
	}

	public static int GetNumberOfCompletedChallenges()
	{
		return default(int);
	}

	public static void UpdateNumChallengesSeen()
	{
	}

	public static bool HasNewChallenges()
	{
		return default(bool);
	}

	/// <summary>
	/// Try pattern: result is assigned on every path, so callers should read it only when the call
	/// returns true.
	/// </summary>
	public static bool TryGetFromObjective(Objective objective, out IChallengeScoreInstance result)
	{
		result = default(IChallengeScoreInstance);
		return default(bool);
	}

	public static bool TryGetTimeInDaysFromObjective(Objective objective, out SubGoal_TimeInDays result)
	{
		result = default(SubGoal_TimeInDays);
		return default(bool);
	}

	public static void PlayTrophySFX(EChallengeTrophy trophy)
	{
	}
}
