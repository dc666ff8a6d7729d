using Unity.Entities;
using Unity.Mathematics;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// The entity a graph variable, node or group holds, with the definition behind it, as the task
    /// systems read it.
    /// </summary>
    public readonly struct BlittedEntity
    {
        public readonly Entity Entity;

        /// <summary>
        /// UID of the definition the entity was made from.
        /// </summary>
        public readonly int Definition;

        public BlittedEntity(Entity entity, int definition)
        {
            Entity = entity;
            Definition = definition;
        }

        private static Unity.Entities.EntityManager EntityManager => Unity.Entities.World.DefaultGameObjectInjectionWorld.EntityManager;

        /// <summary>
        /// The entity's managed component of type T, if it has one.
        /// </summary>
        public bool FindComponent<T>(out T component) where T : class
        {
            if (Entity != Entity.Null && EntityManager.HasComponent<T>(Entity))
            {
                component = EntityManager.GetComponentObject<T>(Entity);
                return true;
            }
            component = null;
            return false;
        }

        /// <summary>
        /// The entity's managed component of type T; null when it has none.
        /// </summary>
        public T Get<T>() where T : class => FindComponent(out T component) ? component : null;

        /// <summary>
        /// Where the entity stands: its transform's position, zero when it has none.
        /// </summary>
        public float3 RootPosition => EntityManager.HasComponent<JALTETOR.ECTransform>(Entity)
            ? EntityManager.GetComponentData<JALTETOR.ECTransform>(Entity).Position
            : float3.zero;

        /// <summary>
        /// The entity's transform, to be changed in place, in the graph's world.
        /// </summary>
        public ref JALTETOR.ECTransform MutableTransform(ECGraph graph)
        {
            var world = graph.World ?? Unity.Entities.World.DefaultGameObjectInjectionWorld;
            return ref world.EntityManager.GetComponentDataRW<JALTETOR.ECTransform>(Entity).ValueRW;
        }
    }
}
