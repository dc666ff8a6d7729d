// Stand-in for Unity.Entities' ComponentDataFromEntity, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Unity.Entities
{
    /// <summary>Reads and writes one component type of any entity of a world.</summary>
    public struct ComponentDataFromEntity<T> where T : struct, IComponentData
    {
        readonly EntityStore m_Store;
        readonly bool m_IsReadOnly;

        internal ComponentDataFromEntity(EntityStore store, bool isReadOnly)
        {
            m_Store = store;
            m_IsReadOnly = isReadOnly;
        }

        public bool HasComponent(Entity entity) => m_Store.Has(entity, typeof(T));

        public bool TryGetComponent(Entity entity, out T componentData)
        {
            bool has = HasComponent(entity);
            componentData = has ? m_Store.GetData<T>(entity) : default;
            return has;
        }

        public T GetOrDefault(Entity entity) => HasComponent(entity) ? m_Store.GetData<T>(entity) : default;

        public T this[Entity entity]
        {
            get => m_Store.GetData<T>(entity);
            set
            {
                if (m_IsReadOnly)
                    throw new InvalidOperationException($"ComponentDataFromEntity<{typeof(T).Name}> was created read-only.");
                m_Store.SetData(entity, value);
            }
        }

        /// <summary>The living entities that hold the component.</summary>
        public IEnumerable<Entity> GetKeys()
        {
            EntityStore store = m_Store;
            return store.All().Where(e => store.Has(e, typeof(T))).ToList();
        }

        public void SetComponentEnabled(Entity entity, bool value) => m_Store.SetEnabled(entity, typeof(T), value);

        /// <summary>
        /// Update does nothing in this stub, unlike Unity, where it refreshes the lookup from the
        /// system so it can be reused in later updates.
        /// </summary>
        public void Update(SystemBase system)
        {
        }
    }
}
