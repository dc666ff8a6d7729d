using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CampusEvents.Loans
{
	/// <summary>
	/// Triggered when part or all of a loan has been repaid.
	/// </summary>
	public class Repay : IGameEvent
	{
		/// <summary>
		/// The same event covers both a partial and a full repayment.
		/// </summary>
		public Loan Loan;
	}
}
