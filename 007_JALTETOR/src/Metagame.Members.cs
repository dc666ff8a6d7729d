namespace JALTETOR
{
	public partial class Metagame
	{
		/// <summary>
		/// Where rewards given during the career are reported.
		/// </summary>
		public JALTETOR.RewardSystem RewardSystem { get; } = new JALTETOR.RewardSystem();

		public CampusUnlockableSystem CampusUnlockableSystem { get; } = new CampusUnlockableSystem();

		/// <summary>
		/// The highest star rank rewards have unlocked so far.
		/// </summary>
		public JALTETOR.LevelStarRank UnlockedStarRank { get; private set; }

		/// <summary>
		/// Raises the unlocked star rank; a lower rank leaves it as it is.
		/// </summary>
		public void UnlockStars(JALTETOR.LevelStarRank rank)
		{
			if (rank > UnlockedStarRank)
			{
				UnlockedStarRank = rank;
			}
		}
	}
}
