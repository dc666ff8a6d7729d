namespace JALTETOR
{
    /// <summary>
    /// Entries of the game's logs of what happened.
    /// </summary>
    public class EventLog
    {
        /// <summary>
        /// One sum of money paid in or out, and under which budget.
        /// </summary>
        public struct FinanceEntry
        {
            public long amount;

            public FinanceManager.BudgetType type;
        }
    }
}
