// Stand-in for Unity.Entities' EntityCommandBuffer, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;
using Unity.Collections;

namespace Unity.Entities
{
    /// <summary>
    /// Records changes to entities, then makes them on Playback, in the order recorded. Entities
    /// it creates get a stand-in (negative index) until playback creates the real ones.
    /// </summary>
    public struct EntityCommandBuffer : IDisposable
    {
        sealed class Data
        {
            public readonly List<Action<EntityManager, Dictionary<int, Entity>>> Commands = new List<Action<EntityManager, Dictionary<int, Entity>>>();
            public int NextDeferred = -1;
            public bool PlayedBack;
            public bool ShouldPlayback = true;
        }

        Data m_Data;

        public EntityCommandBuffer(Allocator label)
        {
            m_Data = new Data();
        }

        public bool IsCreated => m_Data != null;

        public bool ShouldPlayback
        {
            get => m_Data != null && m_Data.ShouldPlayback;
            set => Checked.ShouldPlayback = value;
        }

        Data Checked => m_Data ?? throw new InvalidOperationException("The EntityCommandBuffer has not been created or has been disposed.");

        void Record(Action<EntityManager, Dictionary<int, Entity>> command)
        {
            lock (Checked)
                m_Data.Commands.Add(command);
        }

        static Entity Resolve(Entity entity, Dictionary<int, Entity> created)
        {
            if (entity.Index >= 0)
                return entity;
            if (!created.TryGetValue(entity.Index, out var real))
                throw new InvalidOperationException($"Invalid Entity.Index {entity.Index} on playback: it was not created by this command buffer.");
            return real;
        }

        Entity Deferred()
        {
            lock (Checked)
                return new Entity { Index = m_Data.NextDeferred--, Version = 0 };
        }

        public Entity CreateEntity()
        {
            var entity = Deferred();
            Record((em, created) => created[entity.Index] = em.CreateEntity());
            return entity;
        }

        public Entity CreateEntity(EntityArchetype archetype)
        {
            var entity = Deferred();
            Record((em, created) => created[entity.Index] = em.CreateEntity(archetype));
            return entity;
        }

        public Entity Instantiate(Entity e)
        {
            var entity = Deferred();
            Record((em, created) => created[entity.Index] = em.Instantiate(Resolve(e, created)));
            return entity;
        }

        public void DestroyEntity(Entity e) => Record((em, created) => em.DestroyEntity(Resolve(e, created)));

        public void DestroyEntity(NativeArray<Entity> entities)
        {
            var copy = entities.ToArray();
            Record((em, created) =>
            {
                foreach (var e in copy)
                    em.DestroyEntity(Resolve(e, created));
            });
        }

        public void AddComponent<T>(Entity e, T component) => Record((em, created) => em.AddComponentData(Resolve(e, created), component));

        public void AddComponent<T>(int sortKey, Entity e, T component) => AddComponent(e, component);

        public void AddComponent<T>(Entity e) => Record((em, created) => em.AddComponent<T>(Resolve(e, created)));

        public void AddComponent(Entity e, ComponentType componentType) => Record((em, created) => em.AddComponent(Resolve(e, created), componentType));

        public void AddComponent(Entity e, ComponentTypes types) => Record((em, created) => em.AddComponents(Resolve(e, created), types));

        public void AddComponent<T>(NativeArray<Entity> entities, T component)
        {
            var copy = entities.ToArray();
            Record((em, created) =>
            {
                foreach (var e in copy)
                    em.AddComponentData(Resolve(e, created), component);
            });
        }

        public void SetComponent<T>(Entity e, T component) => Record((em, created) => em.SetComponentData(Resolve(e, created), component));

        public void SetComponentEnabled<T>(Entity e, bool value) => Record((em, created) => em.SetComponentEnabled<T>(Resolve(e, created), value));

        public void RemoveComponent<T>(Entity e) => Record((em, created) => em.RemoveComponent<T>(Resolve(e, created)));

        public void RemoveComponent(Entity e, ComponentType componentType) => Record((em, created) => em.RemoveComponent(Resolve(e, created), componentType));

        public void RemoveComponent(Entity e, ComponentTypes types) => Record((em, created) => em.RemoveComponent(Resolve(e, created), types));

        public void SetSharedComponent<T>(Entity e, T component) where T : struct, ISharedComponentData => Record((em, created) => em.SetSharedComponentData(Resolve(e, created), component));

        public void SetName(Entity e, string name) => Record((em, created) => em.SetName(Resolve(e, created), name));

        /// <summary>A buffer to fill now; playback gives the entity a buffer with these elements.</summary>
        public DynamicBuffer<T> AddBuffer<T>(Entity e) where T : struct, IBufferElementData
        {
            var storage = new BufferStorage<T>();
            Record((em, created) => em.Store.Add(Resolve(e, created), typeof(T), storage.Clone()));
            return new DynamicBuffer<T>(storage);
        }

        public DynamicBuffer<T> SetBuffer<T>(Entity e) where T : struct, IBufferElementData
        {
            var storage = new BufferStorage<T>();
            Record((em, created) => em.Store.Write(Resolve(e, created), typeof(T), storage.Clone()));
            return new DynamicBuffer<T>(storage);
        }

        public void Playback(EntityManager mgr)
        {
            var data = Checked;
            if (data.PlayedBack)
                throw new InvalidOperationException("Attempt to call Playback() on an EntityCommandBuffer that has already been played back: it can only be played back once.");
            data.PlayedBack = true;
            var created = new Dictionary<int, Entity>();
            foreach (var command in data.Commands.ToArray())
                command(mgr, created);
        }

        public void Dispose() => m_Data = null;

        public ParallelWriter AsParallelWriter() => new ParallelWriter(this);

        /// <summary>The same buffer, taking the sort key that parallel jobs pass first.</summary>
        public struct ParallelWriter
        {
            EntityCommandBuffer m_Buffer;

            internal ParallelWriter(EntityCommandBuffer buffer)
            {
                m_Buffer = buffer;
            }

            public Entity CreateEntity(int sortKey) => m_Buffer.CreateEntity();

            public Entity CreateEntity(int sortKey, EntityArchetype archetype) => m_Buffer.CreateEntity(archetype);

            public Entity Instantiate(int sortKey, Entity e) => m_Buffer.Instantiate(e);

            public void DestroyEntity(int sortKey, Entity e) => m_Buffer.DestroyEntity(e);

            public void AddComponent<T>(int sortKey, Entity e, T component) => m_Buffer.AddComponent(e, component);

            public void AddComponent<T>(int sortKey, Entity e) => m_Buffer.AddComponent<T>(e);

            public void AddComponent(int sortKey, Entity e, ComponentType componentType) => m_Buffer.AddComponent(e, componentType);

            public void SetComponent<T>(int sortKey, Entity e, T component) => m_Buffer.SetComponent(e, component);

            public void SetComponentEnabled<T>(int sortKey, Entity e, bool value) => m_Buffer.SetComponentEnabled<T>(e, value);

            public void RemoveComponent<T>(int sortKey, Entity e) => m_Buffer.RemoveComponent<T>(e);

            public void RemoveComponent(int sortKey, Entity e, ComponentType componentType) => m_Buffer.RemoveComponent(e, componentType);

            public void SetSharedComponent<T>(int sortKey, Entity e, T component) where T : struct, ISharedComponentData => m_Buffer.SetSharedComponent(e, component);

            public DynamicBuffer<T> AddBuffer<T>(int sortKey, Entity e) where T : struct, IBufferElementData => m_Buffer.AddBuffer<T>(e);

            public DynamicBuffer<T> SetBuffer<T>(int sortKey, Entity e) where T : struct, IBufferElementData => m_Buffer.SetBuffer<T>(e);

        }
    }
}
