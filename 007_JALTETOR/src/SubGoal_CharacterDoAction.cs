/*
 * Sub-goal whose character events arrive as Departed notifications from the default world's campus
 * event aggregator. It subscribes OnCharacterDeparted when the owner is attached and removes it
 * when the owner is detached. Destroy also removes the handler before it calls the base Destroy.
 * It uses EmptySubGoalSaveData, so it has no state of its own to save.
 */
using JALTETOR.CharacterEvents.Character;
using UnityEngine;
using Unity.Entities;

// ReSharper disable once CheckNamespace

namespace JALTETOR;

public class SubGoal_CharacterDoAction
    : SubGoal<SubGoal_CharacterDoActionDefinition, EmptySubGoalSaveData>
{
    public SubGoal_CharacterDoAction(SubGoal_CharacterDoActionDefinition definition) : base(definition)
    {
    }

    protected override string ProgressMessageImpl => null;

    protected override ISubGoalSaveData SaveInternal()
    {
        return null;
    }

    protected override void RestoreFromSaveInternal(EmptySubGoalSaveData data)
    {
    }

    public override float CurrentProgress
    {
        get
        {
            var score = 0.0f;
            return score;
        }
    }

    /// <summary>
    /// Asks for CurrentProgress to be shown as a bar.
    /// </summary>
    public override bool ShowProgressBar => true;
    protected override string MessageImpl => null;

    public override void Destroy()
    {
        var ent = World.DefaultGameObjectInjectionWorld.EntityManager;
        // Removing the handler here as well means a sub-goal destroyed without first being
        // detached stops receiving Departed events. This step runs before base.Destroy.
        ent.World.CampusEvents().Unsubscribe<Departed, CharacterEventInfo>(OnCharacterDeparted);
        base.Destroy();
    }

    protected override void OnActivate()
    {
    }

    protected override void OnOwnerAttached()
    {
        var ent = World.DefaultGameObjectInjectionWorld.EntityManager;
        // The handler is registered under Departed and CharacterEventInfo. OnOwnerDetached and
        // Destroy remove it with that same pair.
        ent.World.CampusEvents().Subscribe<Departed, CharacterEventInfo>(OnCharacterDeparted);
    }

    protected override void OnOwnerDetached()
    {
        var ent = World.DefaultGameObjectInjectionWorld.EntityManager;
        ent.World.CampusEvents().Unsubscribe<Departed, CharacterEventInfo>(OnCharacterDeparted);
    }

    private void OnCharacterDeparted(Departed e)
    {
    }

    protected override void OnUpdate()
    {
    }
}
