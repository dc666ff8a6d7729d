/*
 * Declares an ECS system for floor areas whose create, destroy, stop-running and update overrides
 * are all empty and add no behaviour.
 */
using Unity.Entities;

namespace JALTETOR
{
    public class ESDebugDisplayFloorAreas : SystemBase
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
