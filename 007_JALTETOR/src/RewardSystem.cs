namespace JALTETOR
{
	/// <summary>
	/// Told of the rewards the career hands out, each with the reason it was given.
	/// </summary>
	public class RewardSystem
	{
		public void WormsAdded(string reason)
		{
		}

		public void ChallengePointsAdded(string reason, int points)
		{
		}

		/// <summary>
		/// Shows the popup for an unlocked reward; onAction runs from its action button.
		/// </summary>
		public void DisplayRewardUnlockPopup(object source, UnityEngine.AddressableAssets.AssetReferenceAtlasedSprite icon, string title, string text, UnlockableType type, object data, System.Action onAction)
		{
		}
	}
}
