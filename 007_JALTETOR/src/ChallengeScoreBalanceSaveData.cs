/*
 * Sub-goal save data holding a single long balance value for a challenge score.
 */
namespace JALTETOR
{
	public struct ChallengeScoreBalanceSaveData : ISubGoalSaveData
	{
            public long Balance;
    }
}
