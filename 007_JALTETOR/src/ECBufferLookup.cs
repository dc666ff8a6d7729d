using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// One buffer type read off the entities of the default world (ECLock.ECOrder, a character's
    /// qualifications).
    /// </summary>
    public class ECBufferLookup<T> where T : struct, IBufferElementData
    {
        private static EntityManager Manager => Unity.Entities.World.DefaultGameObjectInjectionWorld.EntityManager;

        /// <summary>
        /// World, null entity and existence are checked first, so the entity manager is never asked
        /// without a world or for a destroyed entity.
        /// </summary>
        public bool HasBuffer(Entity entity) => Unity.Entities.World.DefaultGameObjectInjectionWorld != null && entity != Entity.Null && Manager.Exists(entity) && Manager.HasBuffer<T>(entity);

        /// <summary>
        /// Unchecked: call HasBuffer first or use TryGetBufferReadOnly.
        /// </summary>
        public DynamicBuffer<T> GetBuffer(Entity entity) => Manager.GetBuffer<T>(entity);

        public DynamicBuffer<T> GetBufferReadOnly(Entity entity) => Manager.GetBufferReadOnly<T>(entity);

        public bool TryGetBufferReadOnly(Entity entity, out DynamicBuffer<T> buffer)
        {
            if (!HasBuffer(entity))
            {
                buffer = default;
                return false;
            }
            buffer = GetBufferReadOnly(entity);
            return true;
        }
    }
}
