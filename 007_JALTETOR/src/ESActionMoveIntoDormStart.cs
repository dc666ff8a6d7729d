/*
 * Start system for the move-into-dorm action, built on ESActionStartSystem.
 */
using BELLENO.Core;
using Unity.Entities;

namespace JALTETOR
{
    public class ESActionMoveIntoDormStart : ESActionStartSystem, ISystemDebugPauseWithGame
    {
        protected override void Update(EntityCommandBuffer ecb)
        {
        }
    }
}
