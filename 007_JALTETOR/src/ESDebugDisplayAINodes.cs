/*
 * Declares an ECS system whose create, destroy, stop-running and update overrides are all empty,
 * so it adds no behaviour of its own.
 */
using Unity.Entities;

namespace JALTETOR
{
    public class ESDebugDisplayAINodes : SystemBase
    {
        protected override void OnCreate()
        {
        }
        protected override void OnDestroy()
        {
        }
        protected override void OnStopRunning()
        {
        }
        protected override void OnUpdate()
        {
        }
    }
}
