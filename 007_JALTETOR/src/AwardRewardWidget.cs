/*
 * Component with an Inspector-set array of nested Reward slots. The outer Set takes an IReward
 * array, and each slot has its own Set for a single IReward.
 */
using System;
using UnityEngine;

namespace JALTETOR
{
	[Serializable]
public class AwardRewardWidget :
MonoBehaviour
	{
		[SerializeField]
		private JALTETOR.AwardRewardWidget.Reward[] _rewards;

		public void Set(IReward[] rewards)
		{
		}

		/// <summary>
		/// Needs Serializable so Unity can save this plain class's entries and show them in the
		/// Inspector.
		/// </summary>
		[Serializable]
		private class Reward
		{
			public Transform Root;

			public Transform RootCash;

			public Transform RootKudosh;

			public TMPro.TMP_Text TextValue;

			public void Set(IReward reward)
			{
			}
		}
	}
}
