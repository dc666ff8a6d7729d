/*
 * Sub-goal save data that stores a single float time value instead of a score.
 */
namespace JALTETOR
{
	public struct ChallengeScoreTimeSaveData : ISubGoalSaveData
	{
            public float Time;
    }
}
