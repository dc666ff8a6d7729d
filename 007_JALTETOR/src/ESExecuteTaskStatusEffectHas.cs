/*
 * Runs tasks of type EDBTaskStatusEffectHas through the generic ESExecuteTask base, and lets the
 * system pause with the game. Its Start handler ignores the graph entity, graph, control data and
 * campus state.
 */
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Burst;
using Unity.Burst.CompilerServices;
using Unity.Burst.Intrinsics;
using Unity.Collections;
using Unity.Entities;
using Unity.Entities.LowLevel.Unsafe;
using Unity.Jobs;
using Unity.Mathematics;
using Unity.Profiling;

namespace JALTETOR
{
    [UpdateAfter(typeof(ESExecuteTaskStatusEffectHas))]
    public partial class ESExecuteTaskStatusEffectHas : ESExecuteTask<EDBTaskStatusEffectHas>, ISystemPauseWithGame
    {
        protected override void UpdateAll()
        {
        }

        private static void Start(
            Entity graphEntity,
            in ECGraph ecGraph,
            in EDBTaskStatusEffectHas task,
            ref EDBControlTask control,
            ref TransitionBlittable transition,
            CampusState campusState)
        {
            // The outgoing transition is set unconditionally: TransitionFalse and Target are not
            // read here, so every start takes the true branch.
            transition = task.TransitionTrue;
        }
    }
}
