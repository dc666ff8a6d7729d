/*
 * Execution system for character-type comparison tasks, bound to EDBTaskCompareCharacterType
 * buffer elements and paused along with the game.
 */
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using Unity.Entities;

namespace JALTETOR;

public class ESExecuteTaskCompareCharacterType : ESExecuteTask<EDBTaskCompareCharacterType>, ISystemPauseWithGame
{
    protected override void UpdateAll()
    {
    }

    private static void Start(Entity graphEntity, in ECGraph ecGraph, in EDBTaskCompareCharacterType task, ref EDBControlTask control, ref TransitionBlittable transition)
    {
    }
}
