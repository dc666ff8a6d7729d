using System.Collections.Generic;

namespace JALTETOR;

/// <summary>
/// The items whose cost counts against the budget.
/// </summary>
public static class BudgetManager
{
	public static readonly HashSet<GameItemInstance> OnBudgetItems = new HashSet<GameItemInstance>();

	/// <summary>
	/// Takes the item off the budget.
	/// </summary>
	public static void XoffBudget(GameItemInstance item) => OnBudgetItems.Remove(item);
}
