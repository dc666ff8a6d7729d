/*
 * Sub-goal save data with one float score field, stored through ISubGoalSaveData.
 */
namespace JALTETOR
{
	public struct ChallengeScoreGhostsCapturedSaveData : ISubGoalSaveData
	{
            public float Score;
    }
}
