namespace JALTETOR
{
	public partial class Metagame
	{
		/// <summary>
		/// How the reputation score is written (one decimal).
		/// </summary>
		public const string REP_FORMAT = "0.0";

		/// <summary>
		/// A career on the metagame config; Create makes it.
		/// </summary>
		private Metagame(JALTETOR.MetagameConfig config)
		{
			Config = config;
		}

		/// <summary> True when there is no metagame. </summary>
		public static bool operator !(Metagame metagame) => metagame is null;

		/// <summary>
		/// Where rewards given during the career are reported.
		/// </summary>
		public JALTETOR.RewardSystem RewardSystem { get; } = new JALTETOR.RewardSystem();

		public CampusUnlockableSystem CampusUnlockableSystem { get; } = new CampusUnlockableSystem();

		/// <summary>
		/// The game mode being played, and the player's Kudosh.
		/// </summary>
		public GameModeState GameMode { get; } = new GameModeState();

		public PlayerCurrencyManager PlayerCurrencyManager { get; } = new PlayerCurrencyManager();

		/// <summary> The online data of the player and their friends. </summary>
		public OnlineMetadataHandler OnlineMetadataHandler { get; set; }

		/// <summary> The unlockables of the career and the levels' prerequisites. </summary>
		public UnlockablesManager UnlockableManager { get; } = new UnlockablesManager();

		public class GameModeState
		{
			/// <summary> The staff of the campus being played. </summary>
			public StaffManager StaffManager => StaffManager.Instance;
		}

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
