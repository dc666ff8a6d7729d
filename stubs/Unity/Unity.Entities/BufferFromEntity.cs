// Stand-in for Unity.Entities' BufferFromEntity, not the real one: only the members this project calls.
namespace Unity.Entities
{
    /// <summary>Reaches the buffer of one element type on any entity of a world.</summary>
    public struct BufferFromEntity<T> where T : struct, IBufferElementData
    {
        readonly EntityStore m_Store;
        readonly bool m_IsReadOnly;

        internal BufferFromEntity(EntityStore store, bool isReadOnly)
        {
            m_Store = store;
            m_IsReadOnly = isReadOnly;
        }

        public bool HasComponent(Entity entity) => m_Store.Has(entity, typeof(T));

        public bool TryGetBuffer(Entity entity, out DynamicBuffer<T> bufferData)
        {
            bool has = HasComponent(entity);
            bufferData = has ? this[entity] : default;
            return has;
        }

        public DynamicBuffer<T> this[Entity entity] => new DynamicBuffer<T>(m_Store.GetBuffer<T>(entity), m_IsReadOnly);

        public void Update(SystemBase system)
        {
        }
    }
}
