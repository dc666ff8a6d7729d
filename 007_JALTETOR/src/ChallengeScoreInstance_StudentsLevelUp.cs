/*
 * Counts academic level-ups toward a challenge score. On owner attach it subscribes to
 * AcademicLevelUp, Failed, DroppedOut and Expelled in the default world's campus events, and on
 * detach it removes them. A level-up adds one to the levelUps counter kept on
 * TerritoryManager.TerritoryInfo, and Score reads that same counter back. Because the count lives
 * in shared territory state and not in this instance, any other change to levelUps also changes
 * the score.
 */
using JALTETOR.CampusEvents;
using JALTETOR.CharacterEvents.Student;
using Unity.Entities;

// ReSharper disable once CheckNamespace
namespace JALTETOR;

public class ChallengeScoreInstance_StudentsLevelUp : ChallengeScoreInstance<ChallengeScore_StudentsLevelUp,
    ChallengeScoreStudentsLevelUpSaveData>
{
    protected override void OnActivate()
    {
    }

    protected override void OnOwnerAttached()
    {
        EntityManager entityManager = World.DefaultGameObjectInjectionWorld.EntityManager;
        EventAggregator eventAggregator = entityManager.World.CampusEvents();

        eventAggregator.Subscribe<AcademicLevelUp, CharacterEventInfo>(OnStudentLevelUp);
        eventAggregator.Subscribe<Failed, CharacterEventInfo>(OnStudentFailed);
        eventAggregator.Subscribe<DroppedOut, CharacterEventInfo>(OnStudentDroppedOut);
        eventAggregator.Subscribe<Expelled, CharacterEventInfo>(OnStudentExpelled);
    }

    protected override void OnUpdate()
    {
    }

    protected override void OnOwnerDetached()
    {
        EntityManager entityManager = World.DefaultGameObjectInjectionWorld.EntityManager;
        EventAggregator eventAggregator = entityManager.World.CampusEvents();

        eventAggregator.Unsubscribe<AcademicLevelUp, CharacterEventInfo>(OnStudentLevelUp);
        eventAggregator.Unsubscribe<Failed, CharacterEventInfo>(OnStudentFailed);
        eventAggregator.Unsubscribe<DroppedOut, CharacterEventInfo>(OnStudentDroppedOut);
        eventAggregator.Unsubscribe<Expelled, CharacterEventInfo>(OnStudentExpelled);
    }

    protected override ISubGoalSaveData SaveInternal()
    {
        return null;
    }

    protected override void RestoreFromSaveInternal(ChallengeScoreStudentsLevelUpSaveData data)
    {
    }

    /// <summary>
    /// Each level-up event adds exactly one. For example, if levelUps is 4, it becomes 5 and Score
    /// returns 5.
    /// </summary>
    private void OnStudentLevelUp(AcademicLevelUp e) => ModifyScore(1);

    private void DecreaseScore(Entity student)
    {
    }

    /// <summary>
    /// Accepts any signed delta, but the only caller shown passes +1.
    /// </summary>
    private void ModifyScore(int delta)
    {
        // When the territory cannot earn this challenge, the counter is left unchanged and no UI
        // refresh happens.
        if (!CanBeEarned(TerritoryManager.TerritoryInfo))
        {
            return;
        }

        TerritoryManager.TerritoryInfo.levelUps += delta;
        // Only a campus challenges list UI gets a refresh. A null UI or any other UI type fails
        // the pattern match, so the refresh is skipped.
        if (UI is ChallengesCampusChallengesListUI challengesList)
        {
            challengesList.RefreshEntryProgress(this);
        }
    }

    /// <summary>
    /// Failed, DroppedOut and Expelled pass the affected student entity to DecreaseScore and do not
    /// go through ModifyScore.
    /// </summary>
    private void OnStudentFailed(Failed e)
    {
        DecreaseScore(e.Student);
    }

    private void OnStudentDroppedOut(DroppedOut e)
    {
        DecreaseScore(e.Student);
    }

    private void OnStudentExpelled(Expelled e)
    {
        DecreaseScore(e.Student);
    }

    /// <summary>
    /// Reads the territory counter directly each time, so it always matches the current levelUps
    /// value.
    /// </summary>
    protected override int Score => TerritoryManager.TerritoryInfo.levelUps;
    public override EChallengeScoreType ScoreType => EChallengeScoreType.StudentsLevelUp;
}
