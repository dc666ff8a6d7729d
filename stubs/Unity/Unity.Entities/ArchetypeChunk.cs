// Stand-in for Unity.Entities' ArchetypeChunk, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Linq;
using Unity.Collections;

namespace Unity.Entities
{
    /// <summary>
    /// A group of entities that hold the same component types. Arrays of component values taken
    /// from it for writing are stored back into the entities when the job that took them ends.
    /// </summary>
    public struct ArchetypeChunk : IEquatable<ArchetypeChunk>
    {
        sealed class Data
        {
            public EntityStore Store;
            public Entity[] Entities;
            public readonly List<Action> WriteBacks = new List<Action>();
        }

        readonly Data m_Data;

        internal ArchetypeChunk(EntityStore store, Entity[] entities)
        {
            m_Data = new Data { Store = store, Entities = entities };
        }

        public int Count => m_Data?.Entities.Length ?? 0;

        public bool Invalid() => m_Data == null;

        public EntityArchetype Archetype
        {
            get
            {
                var store = m_Data.Store;
                return new EntityArchetype(m_Data.Entities.Length == 0
                    ? Array.Empty<ComponentType>()
                    : store.Get(m_Data.Entities[0]).Components.Keys.Select(t => (ComponentType)t).ToArray());
            }
        }

        internal Entity[] Entities => m_Data.Entities;

        bool HasType(Type type) => m_Data.Entities.Length > 0 && m_Data.Store.Has(m_Data.Entities[0], type);

        public bool Has<T>(ComponentTypeHandle<T> typeHandle) => HasType(typeof(T));

        public bool Has<T>(BufferTypeHandle<T> typeHandle) where T : struct, IBufferElementData => HasType(typeof(T));

        public NativeArray<Entity> GetNativeArray(EntityTypeHandle typeHandle) => new NativeArray<Entity>(m_Data.Entities, 0, m_Data.Entities.Length);

        public NativeArray<T> GetNativeArray<T>(ComponentTypeHandle<T> typeHandle) where T : struct
        {
            var data = m_Data;
            if (!HasType(typeof(T)))
                return default;
            // Unlike Unity, where this array points into the chunk's own memory, this stub hands
            // out a copy. Writes reach the entities only when WriteBack runs, and only for
            // entities that still exist and hold the component.
            var values = new T[data.Entities.Length];
            for (int i = 0; i < values.Length; i++)
                values[i] = data.Store.GetData<T>(data.Entities[i]);
            if (!typeHandle.IsReadOnly)
            {
                data.WriteBacks.Add(() =>
                {
                    for (int i = 0; i < values.Length; i++)
                        if (data.Store.Exists(data.Entities[i]) && data.Store.Has(data.Entities[i], typeof(T)))
                            data.Store.SetData(data.Entities[i], values[i]);
                });
            }
            return new NativeArray<T>(values, 0, values.Length);
        }

        public BufferAccessor<T> GetBufferAccessor<T>(BufferTypeHandle<T> bufferTypeHandle) where T : struct, IBufferElementData
        {
            var data = m_Data;
            if (!HasType(typeof(T)))
                return default;
            var buffers = new DynamicBuffer<T>[data.Entities.Length];
            for (int i = 0; i < buffers.Length; i++)
                buffers[i] = new DynamicBuffer<T>(data.Store.GetBuffer<T>(data.Entities[i]), bufferTypeHandle.IsReadOnly);
            return new BufferAccessor<T>(buffers);
        }

        /// <summary>Stores back the arrays taken for writing; the job runners call it after each chunk.</summary>
        internal void WriteBack()
        {
            if (m_Data == null)
                return;
            foreach (var writeBack in m_Data.WriteBacks)
                writeBack();
            m_Data.WriteBacks.Clear();
        }

        public bool Equals(ArchetypeChunk other) => m_Data == other.m_Data;

        public override bool Equals(object obj) => obj is ArchetypeChunk other && Equals(other);

        public override int GetHashCode() => m_Data?.GetHashCode() ?? 0;

        public static bool operator ==(ArchetypeChunk lhs, ArchetypeChunk rhs) => lhs.Equals(rhs);

        public static bool operator !=(ArchetypeChunk lhs, ArchetypeChunk rhs) => !lhs.Equals(rhs);
    }
}
