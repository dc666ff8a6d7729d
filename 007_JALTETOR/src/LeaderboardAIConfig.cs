/*
 * Stores rival AI leaderboard entries in two serialized lists, one of per-level scores and one of
 * metagame scores. Each entry ties an AI profile to a leaderboard and a score. Private
 * dictionaries provide lookups of level scores by level ID and then by leaderboard, and of
 * metagame and rival level scores by leaderboard alone. These keys match the arguments that the
 * Gather methods take.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR
{
	public class LeaderboardAIConfig : ScriptableObjectWithID
	{
		public void Setup()
		{
		}

		public List<LeaderboardAIConfig.LevelScore> GatherRivalLevelScores(int levelID, UniversityLeaderboards leaderboard)
		{
			return null;
		}

		public List<LeaderboardAIConfig.LevelScore> GatherRivalLevelScoresForMadeUpLevels(UniversityLeaderboards leaderboard)
		{
			return null;
		}

		public List<LeaderboardAIConfig.MetagameScore> GatherRivalMetagameScores(UniversityLeaderboards leaderboard)
		{
			return null;
		}

		public List<LeaderboardAIConfig.MetagameScore> RivalMetagameScores;

		public List<LeaderboardAIConfig.LevelScore> RivalLevelScores;

		/// <summary>
		/// The outer key is an int level ID and the inner key is a leaderboard, matching the two
		/// arguments of GatherRivalLevelScores.
		/// </summary>
		private Dictionary<int, Dictionary<UniversityLeaderboards, List<LeaderboardAIConfig.LevelScore>>> _levelScoreDictionary;

		private Dictionary<UniversityLeaderboards, List<LeaderboardAIConfig.MetagameScore>> _metagameScoreDictionary;

		private Dictionary<UniversityLeaderboards, List<LeaderboardAIConfig.LevelScore>> _rivalLevelScoreDictionary;

		[Serializable]
		public struct MetagameScore
		{
			public LeaderboardAIInfo AIInfo;

			public UniversityLeaderboards Leaderboard;

			public int Score;
		}

		[Serializable]
		public struct LevelScore
		{
			public LevelConfig Level;

			public LocalisedString LevelName;

			public LeaderboardAIInfo AIInfo;

			public UniversityLeaderboards Leaderboard;

			/// <summary>
			/// Level scores are floats while metagame scores are ints, so the two kinds can't share
			/// one score list or comparer.
			/// </summary>
			public float Score;
		}
	}
}
