/*
 * Sub-goal save data carrying one float score value, saved through ISubGoalSaveData.
 */
namespace JALTETOR
{
	public struct ChallengeScoreRelationshipsSaveData : ISubGoalSaveData
	{
            public float Score;
    }
}
