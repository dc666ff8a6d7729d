/*
 * Challenge score instance of the Time kind. It is built on the generic ChallengeScoreInstance
 * base with ChallengeScore_Time as its definition and ChallengeScoreTimeSaveData as its save data,
 * and it registers no event handlers on owner attach or detach.
 */
using Unity.Entities;

// ReSharper disable once CheckNamespace
namespace JALTETOR;

public class ChallengeScoreInstance_Time : ChallengeScoreInstance<ChallengeScore_Time,
    ChallengeScoreTimeSaveData>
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

    protected override ISubGoalSaveData SaveInternal()
    {
        return null;
    }

    protected override void RestoreFromSaveInternal(ChallengeScoreTimeSaveData data)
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
    /// Identifies this instance to callers as a Time challenge score.
    /// </summary>
    public override EChallengeScoreType ScoreType => EChallengeScoreType.Time;
}
