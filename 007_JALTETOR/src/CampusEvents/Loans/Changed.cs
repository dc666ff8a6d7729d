using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CampusEvents.Loans
{
	/// <summary>
	/// Triggered when the current loan has changed.
	/// </summary>
	public class Changed : IGameEvent
	{
		/// <summary>
		/// The loan as it stands after the change.
		/// </summary>
		public Loan Loan;
	}
}
