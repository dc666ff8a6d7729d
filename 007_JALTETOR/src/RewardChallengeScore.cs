/*
 * A reward that adds Points challenge points, 25 by default, to the metagame's reward system under
 * a fixed label. It shows nothing in the HUD, and Unapply takes no points back.
 */
using Unity.Entities;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
	public class RewardChallengeScore : IReward
	{
		public int Points = 25;

		public bool DisplayInHUD => false;

		public AssetReferenceAtlasedSprite Icon => null;

		public string DisplayText => null;

		public string TypeText => null;

		public bool Apply(Entity giver, Metagame metagame, bool showUnlockNotification = true)
		{
			metagame.RewardSystem.ChallengePointsAdded("Reward: Challenge Score", Points);
			return true;
		}

		public void Unapply(Entity taker, Metagame metagame)
		{
		}
	}
}
