using System;

namespace JALTETOR
{
	/// <summary>
	/// The player's Kudosh balance: changes to it, and the notice that a price cannot be paid.
	/// </summary>
	public class PlayerCurrencyManager
	{
		public long Balance { get; private set; }

		/// <summary> Raised with the price when the player tries to pay more than they hold. </summary>
		public event Action<int> OnCantAffordTransaction;

		public void NotifyCantAffordTransaction(int cost) => OnCantAffordTransaction?.Invoke(cost);

		/// <summary>
		/// Adds the amount (a negative one spends); with notify the new balance is announced.
		/// Unless allowNegative, a spend larger than the balance is refused.
		/// </summary>
		public bool AdjustBalance(int amount, bool notify, bool allowNegative)
		{
			if (!allowNegative && Balance + amount < 0)
			{
				NotifyCantAffordTransaction(-amount);
				return false;
			}
			Balance += amount;
			if (notify)
				Services.CurrencyService.UpdateBalance(Balance);
			return true;
		}
	}
}
