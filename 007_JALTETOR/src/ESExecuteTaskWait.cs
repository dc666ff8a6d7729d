/*
 * Executes EDBTaskWait elements through the generic ESExecuteTask base, with static Start and Tick
 * helpers that have the same signatures as the unscaled variant's system. Unlike that system, it
 * also implements ISystemPauseWithGame.
 */
using Unity.Entities;
using BELLENO.Core;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
    public class ESExecuteTaskWait : ESExecuteTask<EDBTaskWait>, ISystemPauseWithGame
    {
        protected override void UpdateAll()
        {
        }

        private static void Tick(ref EDBTaskWait task, float deltaTime,
            ref TransitionBlittable transition, ref EDBControlTask control)
        {
        }

        private static void Start(ref EDBTaskWait task, ref DynamicBuffer<EDBFloat> floats, ref EDBControlTask control)
        {
        }
    }
}
