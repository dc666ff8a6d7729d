/*
 * Sub-goal save data that keeps one float score for this score type.
 */
namespace JALTETOR
{
	public struct ChallengeScoreHappinessSaveData : ISubGoalSaveData
	{
            public float Score;
    }
}
