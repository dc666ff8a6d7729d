using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CampusEvents.Loans
{
	/// <summary>
	/// Triggered when a new loan has been taken.
	/// </summary>
	public class Taken : IGameEvent
	{
		/// <summary>
		/// The newly taken loan.
		/// </summary>
		public Loan Loan;
	}
}
