using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Moves a graph's state machine along its tasks.
    /// </summary>
    public static class GooseStateMachineUtils
    {
        /// <summary>
        /// Makes the state machine's next task the current one; a state machine entity without a
        /// graph is left alone.
        /// </summary>
        public static void StartNextTask(Entity graphEntity, Entity stateMachineEntity)
        {
            Unity.Entities.World world = Unity.Entities.World.DefaultGameObjectInjectionWorld;
            if (world == null || !world.EntityManager.HasComponent<ECGraph>(stateMachineEntity))
                return;
            ECGraph graph = world.EntityManager.GetComponentData<ECGraph>(stateMachineEntity);
            graph.CurrentTaskIndex++;
            world.EntityManager.SetComponentData(stateMachineEntity, graph);
        }
    }
}
