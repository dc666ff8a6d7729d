/*
 * Sub-goal save data holding two longs: a running total profit and a monthly profit.
 */
namespace JALTETOR
{
	public struct ChallengeScoreTotalProfitSaveData : ISubGoalSaveData
	{
            public long TotalProfit;
            public long MonthlyProfit;
    }
}
