/*
 * A reward that, when applied, reports worms added to the metagame's reward system under a fixed
 * label. It shows nothing in the HUD, and Unapply does nothing.
 */
using Unity.Entities;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
	public class RewardBookworms : IReward
	{
		[SerializeField]
		private int _minWorms = 5;

		[SerializeField]
		private int _maxWorms = 15;

		public bool DisplayInHUD => false;

		public AssetReferenceAtlasedSprite Icon => null;

		public string DisplayText => null;

		public string TypeText => null;

		public bool Apply(Entity giver, Metagame metagame, bool showUnlockNotification = true)
		{
			metagame.RewardSystem.WormsAdded("Reward: Worms");
			return true;
		}

		public void Unapply(Entity taker, Metagame metagame)
		{
		}
	}
}
