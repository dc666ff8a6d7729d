/*
 * Declares the ghost-spawned game-event task executor by pairing the EDBTaskGameEvent_GhostSpawned
 * buffer element with the TaskGameEvent_GhostSpawned definition through
 * ESExecuteTaskGameEvent_Base.
 */
using BELLENO.Core;
using BELLENO.Core.GOOSE;

namespace JALTETOR;

public class ESExecuteTaskGameEvent_GhostSpawned : ESExecuteTaskGameEvent_Base<EDBTaskGameEvent_GhostSpawned, TaskGameEvent_GhostSpawned>
{
    protected override void UpdateAll()
    {
    }

    protected override void RegisterEvents(GameEvents gameEvents)
    {
    }

    protected override void UnregisterEvents(GameEvents gameEvents)
    {
    }

    private void OnGhostSpawned(CharacterEvents.Ghost.Spawned e)
    {
    }
}
