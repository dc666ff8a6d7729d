/*
 * Sub-goal save data that stores one float score for this challenge score.
 */
namespace JALTETOR
{
	public struct ChallengeScoreEasterSaveData : ISubGoalSaveData
	{
            public float Score;
    }
}
