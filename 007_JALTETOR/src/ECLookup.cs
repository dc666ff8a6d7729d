using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// One component type read off the entities of the default world: the per-component tables
    /// that JALTETORManager and ECLock hand out.
    /// </summary>
    public class ECLookup<T>
    {
        protected static bool HasWorld => Unity.Entities.World.DefaultGameObjectInjectionWorld != null;
        protected static EntityManager Manager => Unity.Entities.World.DefaultGameObjectInjectionWorld.EntityManager;

        public bool Has(Entity entity) => HasWorld && entity != Entity.Null && Manager.Exists(entity) && Manager.HasComponent<T>(entity);

        public T Get(Entity entity) => Manager.GetComponentData<T>(entity);

        public T this[Entity entity] => Get(entity);

        public bool TryGet(Entity entity, out T value)
        {
            if (!Has(entity))
            {
                value = default;
                return false;
            }
            value = Get(entity);
            return true;
        }
    }
}
