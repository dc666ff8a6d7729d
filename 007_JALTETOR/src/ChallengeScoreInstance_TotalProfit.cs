/*
 * Sorts finance log entries for a total-profit challenge score. At month end it reads
 * FinanceManager.Instance.EventLog and passes each entry's amount and budget type to OnMoneyIn.
 * OnMoneyIn sends tuition fees and rent to the monthly path and all other income to the
 * single-amount path.
 */
using Unity.Entities;

// ReSharper disable once CheckNamespace
namespace JALTETOR;

public class ChallengeScoreInstance_TotalProfit : ChallengeScoreInstance<ChallengeScore_TotalProfit,
    ChallengeScoreTotalProfitSaveData>
{
    protected override void OnActivate()
    {
    }

    protected override void OnOwnerAttached()
    {
    }

    protected override void OnUpdate()
    {
    }

    protected override void OnOwnerDetached()
    {
    }

    private void OnMonthEnd()
    {
        var eventLog = FinanceManager.Instance.EventLog;
        // Entries are handled in log order. An empty log makes no calls.
        foreach (EventLog.FinanceEntry item in eventLog)
        {
            OnMoneyIn(item.amount, item.type);
        }
    }

    private void OnMoneyIn(long amount, FinanceManager.BudgetType budgetType)
    {
        // For example, a Rent entry of 500 goes to OnMoneyInMonthly(500), while an entry of any
        // other budget type goes to OnMoneyIn(500).
        if (budgetType == FinanceManager.BudgetType.TuitionFees || budgetType == FinanceManager.BudgetType.Rent)
        {
            OnMoneyInMonthly(amount);
        }
        else
        {
            // This calls the one-argument overload, not this method again, because the overloads
            // differ in parameter count.
            OnMoneyIn(amount);
        }
    }

    private void OnMoneyInMonthly(long amount)
    {
    }

    private void OnMoneyIn(long amount)
    {
    }

    protected override ISubGoalSaveData SaveInternal()
    {
        return null;
    }

    protected override void RestoreFromSaveInternal(ChallengeScoreTotalProfitSaveData data)
    {
    }

    protected override int Score
    {
        get
        {
            var score = 0;
            return score;
        }
    }

    /// <summary>
    /// Reports this instance as the GrossProfit_Total score type.
    /// </summary>
    public override EChallengeScoreType ScoreType => EChallengeScoreType.GrossProfit_Total;
}
