/*
 * Sub-goal save data that stores a single float score for this challenge.
 */
namespace JALTETOR
{
	public struct ChallengeScoreStudentsLevelUpSaveData : ISubGoalSaveData
	{
            public float Score;
    }
}
