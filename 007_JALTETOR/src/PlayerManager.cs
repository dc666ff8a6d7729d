namespace JALTETOR
{
	/// <summary>
	/// The player of this game and what the UI reads of them.
	/// </summary>
	public class PlayerManager
	{
		public class PlayerState
		{
			/// <summary>
			/// The money the player holds now.
			/// </summary>
			public long TotalFunds => (long)MoneyManager.GetMoney();
		}

		public PlayerState Player { get; } = new PlayerState();
	}
}
