/*
 * Reward container whose serialized comparator sits beside IsOptionValidForScore, which returns
 * false for every score.
 */
using System;
using UnityEngine;

namespace JALTETOR
{
	[Serializable]
	public class ChallengeRewardOption : RewardContainer
	{
		public bool IsOptionValidForScore(int score)
		{
			return default(bool);
		}

		public ChallengeRewardOption()
		{
		}

		/// <summary>
		/// Unity serializes this private comparator through SerializeField.
		/// </summary>
		[SerializeField]
		private ChallengeRewardComparator _comparator;
	}
}
