/*
 * Serializable set of reward options kept in a private Unity-serialized array, with lookup of an
 * option by score and validation against an asset; the shown getter and lookup return null.
 */
using System;
using BELLENO.Core.Utils;
using UnityEngine;

namespace JALTETOR
{
	[Serializable]
	public class ChallengeReward
	{
		public ChallengeRewardOption[] RewardOptions
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// allowInvalidScore is accepted here, yet the body returns null whatever the score.
		/// </summary>
		public ChallengeRewardOption FindRewardForScore(int score, bool allowInvalidScore)
		{
			return null;
		}

		public void Validate(IValidateData validateData, bool withRuntimeLog, UnityEngine.Object asset)
		{
		}

		/// <summary>
		/// SerializeField lets Unity store this private array.
		/// </summary>
		[SerializeField]
		private ChallengeRewardOption[] _rewardOptions;
	}
}
