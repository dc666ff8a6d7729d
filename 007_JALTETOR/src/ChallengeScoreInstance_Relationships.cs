/*
 * Tracks student losses and relationship growth for a challenge score by listening to campus
 * events. When an owner is attached it gets the event aggregator of the default injection world
 * and subscribes one handler each to Failed, Expelled, DroppedOut and RelationshipLevelUp. When
 * the owner is detached it removes the same four handlers, so attach and detach have to be called
 * in pairs. Failed, Expelled and DroppedOut all lead to ApplyPenalty.
 */
using JALTETOR.CharacterEvents.Student;
using Unity.Entities;

// ReSharper disable once CheckNamespace

namespace JALTETOR;

public class ChallengeScoreInstance_Relationships : ChallengeScoreInstance<ChallengeScore_Relationships,
    ChallengeScoreRelationshipsSaveData>
{
    protected override void OnActivate()
    {
    }

    protected override void OnOwnerAttached()
    {
        // The aggregator is looked up again on every attach and detach rather than kept in a
        // field, so both calls depend on the default world still being the same one.
        EntityManager entityManager = World.DefaultGameObjectInjectionWorld.EntityManager;
        EventAggregator eventAggregator = entityManager.World.CampusEvents();
        // Each handler is registered under its event type and CharacterEventInfo, and
        // OnOwnerDetached must remove it with that same pair.
        eventAggregator.Subscribe<Failed, CharacterEventInfo>(OnFailed);
        eventAggregator.Subscribe<Expelled, CharacterEventInfo>(OnExpelled);
        eventAggregator.Subscribe<DroppedOut, CharacterEventInfo>(OnDroppedOut);
        eventAggregator.Subscribe<RelationshipLevelUp, CharacterEventInfo>(OnRelationshipLevelUp);
    }

    protected override void OnUpdate()
    {
    }

    protected override void OnOwnerDetached()
    {
        EntityManager entityManager = World.DefaultGameObjectInjectionWorld.EntityManager;
        EventAggregator eventAggregator = entityManager.World.CampusEvents();
        eventAggregator.Unsubscribe<Failed, CharacterEventInfo>(OnFailed);
        eventAggregator.Unsubscribe<Expelled, CharacterEventInfo>(OnExpelled);
        eventAggregator.Unsubscribe<DroppedOut, CharacterEventInfo>(OnDroppedOut);
        eventAggregator.Unsubscribe<RelationshipLevelUp, CharacterEventInfo>(OnRelationshipLevelUp);
    }

    protected override ISubGoalSaveData SaveInternal()
    {
        return null;
    }

    protected override void RestoreFromSaveInternal(ChallengeScoreRelationshipsSaveData data)
    {
    }

    /// <summary>
    /// Failed, Expelled and DroppedOut share this single penalty path, so any change to
    /// ApplyPenalty affects all three events.
    /// </summary>
    private void OnFailed(Failed e)
    {
        ApplyPenalty();
    }

    private void OnExpelled(Expelled e)
    {
        ApplyPenalty();
    }

    private void OnDroppedOut(DroppedOut e)
    {
        ApplyPenalty();
    }

    private void ApplyPenalty()
    {
    }

    private void OnRelationshipLevelUp(RelationshipLevelUp e)
    {
    }

    protected override int Score { get; }
    public override EChallengeScoreType ScoreType { get; }
}
