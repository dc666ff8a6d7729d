using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CampusEvents.Loans
{
	/// <summary>
	/// Triggered when a monthly repayment instalment is due.
	/// </summary>
	public class MonthlyPayment : IGameEvent
	{
		/// <summary>
		/// Repayment and Interest are separate whole-number amounts for this instalment.
		/// </summary>
		public int Repayment;
		public int Interest;
	}
}
