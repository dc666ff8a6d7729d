// Stand-in for Unity.Entities' EntityManager, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Linq;
using Unity.Collections;

namespace Unity.Entities
{
    /// <summary>Creates and destroys the entities of one world and reads and writes what they hold.</summary>
    public struct EntityManager : IEquatable<EntityManager>
    {
        readonly EntityStore m_Store;

        internal EntityManager(EntityStore store)
        {
            m_Store = store;
        }

        internal EntityStore Store => m_Store ?? throw new InvalidOperationException("The EntityManager has no world.");

        public World World => m_Store?.World;

        public bool IsCreated => m_Store != null && m_Store.World != null && m_Store.World.IsCreated;

        /// <summary>
        /// Unity advances this version once per system update; here it is the store's counter,
        /// which moves on each create, destroy, add and remove.
        /// </summary>
        public uint GlobalSystemVersion => (uint)Store.Version;

        public EntityManagerDebug Debug => new EntityManagerDebug(this);

        public EntityQuery UniversalQuery => new EntityQuery(Store);

        // Entities

        public Entity CreateEntity() => Store.Create();

        public Entity CreateEntity(params ComponentType[] types)
        {
            var entity = Store.Create();
            foreach (var type in types)
                AddComponent(entity, type);
            return entity;
        }

        public EntityArchetype CreateArchetype(params ComponentType[] types) => new EntityArchetype(types);

        public Entity CreateEntity(EntityArchetype archetype) => CreateEntity(archetype.Types ?? Array.Empty<ComponentType>());

        public void CreateEntity(EntityArchetype archetype, NativeArray<Entity> entities)
        {
            for (int i = 0; i < entities.Length; i++)
                entities[i] = CreateEntity(archetype);
        }

        public Entity Instantiate(Entity srcEntity) => Store.Instantiate(srcEntity);

        public bool Exists(Entity entity) => m_Store != null && m_Store.Exists(entity);

        public void DestroyEntity(Entity entity) => Store.Destroy(entity);

        public void DestroyEntity(NativeArray<Entity> entities)
        {
            for (int i = 0; i < entities.Length; i++)
                Store.Destroy(entities[i]);
        }

        public void DestroyEntity(EntityQuery entityQuery)
        {
            foreach (var entity in entityQuery.Entities())
                Store.Destroy(entity);
        }

        public NativeArray<Entity> GetAllEntities(Allocator allocator = Allocator.Temp) => new NativeArray<Entity>(Store.All().ToArray(), allocator);

        public void SetName(Entity entity, string name) => Store.Get(entity).Name = name;

        public string GetName(Entity entity) => Store.Get(entity).Name ?? "";

        /// <summary>
        /// Unity's chunk also holds the other entities of the same archetype. This stub returns a
        /// chunk that holds only this entity.
        /// </summary>
        public ArchetypeChunk GetChunk(Entity entity)
        {
            Store.Get(entity);
            return new ArchetypeChunk(Store, new[] { entity });
        }

        public NativeArray<ComponentType> GetComponentTypes(Entity entity, Allocator allocator = Allocator.Temp) =>
            new NativeArray<ComponentType>(Store.Get(entity).Components.Keys.Select(t => (ComponentType)t).ToArray(), allocator);

        /// <summary>
        /// Unity waits here for all scheduled jobs. This stub does nothing, since its ForEach runs
        /// at once and leaves no job behind.
        /// </summary>
        public void CompleteAllJobs()
        {
        }

        // Queries

        public EntityQuery CreateEntityQuery(params ComponentType[] requiredComponents) => new EntityQuery(Store, requiredComponents);

        public EntityQuery CreateEntityQuery(params EntityQueryDesc[] queriesDesc) => new EntityQuery(Store, queriesDesc);

        // Components

        public bool HasComponent<T>(Entity entity) => Store.Has(entity, typeof(T));

        public bool HasComponent(Entity entity, ComponentType type) => Store.Has(entity, type.GetManagedType());

        public bool HasBuffer<T>(Entity entity) where T : struct, IBufferElementData => Store.Has(entity, typeof(T));

        public bool AddComponent<T>(Entity entity) => AddComponent(entity, ComponentType.ReadWrite<T>());

        public bool AddComponent(Entity entity, ComponentType componentType)
        {
            var type = componentType.GetManagedType();
            if (Store.Has(entity, type))
                return false;
            return Store.Add(entity, type, EntityStore.DefaultValue(type));
        }

        public void AddComponent(NativeArray<Entity> entities, ComponentType componentType)
        {
            for (int i = 0; i < entities.Length; i++)
                AddComponent(entities[i], componentType);
        }

        public void AddComponent(EntityQuery entityQuery, ComponentType componentType)
        {
            foreach (var entity in entityQuery.Entities())
                AddComponent(entity, componentType);
        }

        public void AddComponent<T>(EntityQuery entityQuery) => AddComponent(entityQuery, ComponentType.ReadWrite<T>());

        public void AddComponents(Entity entity, ComponentTypes types)
        {
            for (int i = 0; i < types.Length; i++)
                AddComponent(entity, types.GetComponentType(i));
        }

        public bool AddComponentData<T>(Entity entity, T componentData)
        {
            bool added = !Store.Has(entity, typeof(T));
            Store.Add(entity, typeof(T), componentData);
            return added;
        }

        public void AddComponentObject(Entity entity, object componentData) => Store.Add(entity, componentData.GetType(), componentData);

        public bool RemoveComponent<T>(Entity entity) => Store.Remove(entity, typeof(T));

        public bool RemoveComponent(Entity entity, ComponentType componentType) => Store.Remove(entity, componentType.GetManagedType());

        public void RemoveComponent(Entity entity, ComponentTypes types)
        {
            for (int i = 0; i < types.Length; i++)
                Store.Remove(entity, types.GetComponentType(i).GetManagedType());
        }

        public void RemoveComponent<T>(EntityQuery entityQuery)
        {
            foreach (var entity in entityQuery.Entities())
                Store.Remove(entity, typeof(T));
        }

        public void RemoveComponent(EntityQuery entityQuery, ComponentType componentType)
        {
            foreach (var entity in entityQuery.Entities())
                Store.Remove(entity, componentType.GetManagedType());
        }

        public void RemoveComponent<T>(NativeArray<Entity> entities)
        {
            for (int i = 0; i < entities.Length; i++)
                Store.Remove(entities[i], typeof(T));
        }

        public T GetComponentData<T>(Entity entity) => Store.GetData<T>(entity);

        public void SetComponentData<T>(Entity entity, T componentData) => Store.SetData(entity, componentData);

        public bool TryGetComponentData<T>(Entity entity, out T componentData)
        {
            bool has = Exists(entity) && Store.Has(entity, typeof(T));
            componentData = has ? Store.GetData<T>(entity) : default;
            return has;
        }

        /// <summary>The managed objects attached to entities (AddComponentObject).</summary>
        public ManagedObjectAccess ManagedTransformAccessStore => new ManagedObjectAccess(Store);

        public readonly struct ManagedObjectAccess
        {
            readonly EntityStore m_Store;

            internal ManagedObjectAccess(EntityStore store)
            {
                m_Store = store;
            }

            /// <summary>The entity's object of type T, or null when the entity has none.</summary>
            public T Get<T>(Entity entity) where T : class => m_Store.Has(entity, typeof(T)) ? m_Store.GetData<T>(entity) : null;
        }

        public T GetComponentObject<T>(Entity entity) => Store.GetData<T>(entity);

        public T GetComponent<T>(Entity entity) => Store.GetData<T>(entity);

        public void SetComponentObject(Entity entity, ComponentType componentType, object componentObject) => Store.Write(entity, componentType.GetManagedType(), componentObject);

        public void SetSharedComponentData<T>(Entity entity, T componentData) where T : struct, ISharedComponentData => Store.SetData(entity, componentData);

        public void SetComponentEnabled<T>(Entity entity, bool value) => Store.SetEnabled(entity, typeof(T), value);

        public void SetComponentEnabled(Entity entity, ComponentType componentType, bool value) => Store.SetEnabled(entity, componentType.GetManagedType(), value);

        /// <summary>Read-write access to the entity's component: writes through ValueRW land in the entity.</summary>
        public RefRW<T> GetComponentDataRW<T>(Entity entity) where T : struct => new RefRW<T>(Store.Read(entity, typeof(T)));

        static readonly System.Runtime.CompilerServices.ConditionalWeakTable<object, object> s_PinnedComponents = new System.Runtime.CompilerServices.ConditionalWeakTable<object, object>();

        /// <summary>
        /// A pointer to the entity's component of the given type, for reads and writes in place. The
        /// stored value is pinned (once) so the pointer stays valid while the entity holds it.
        /// </summary>
        public unsafe void* GetComponentDataRawRW(Entity entity, TypeIndex typeIndex)
        {
            object box = Store.Read(entity, TypeManager.GetType(typeIndex));
            object handle = s_PinnedComponents.GetValue(box, b => System.Runtime.InteropServices.GCHandle.Alloc(b, System.Runtime.InteropServices.GCHandleType.Pinned));
            return (void*)((System.Runtime.InteropServices.GCHandle)handle).AddrOfPinnedObject();
        }

        /// <summary>
        /// In Unity this adds or removes the Disabled component, and queries then skip the entity.
        /// Here it only sets a flag that no query reads, so a disabled entity still matches.
        /// </summary>
        public void SetEnabled(Entity entity, bool enabled) => Store.Get(entity).EntityDisabled = !enabled;

        public bool IsEnabled(Entity entity) => !Store.Get(entity).EntityDisabled;

        // Buffers

        public DynamicBuffer<T> AddBuffer<T>(Entity entity) where T : struct, IBufferElementData
        {
            var storage = new BufferStorage<T>();
            Store.Add(entity, typeof(T), storage);
            return new DynamicBuffer<T>(storage);
        }

        public DynamicBuffer<T> GetBuffer<T>(Entity entity, bool isReadOnly = false) where T : struct, IBufferElementData => new DynamicBuffer<T>(Store.GetBuffer<T>(entity), isReadOnly);

        public DynamicBuffer<T> GetBufferReadOnly<T>(Entity entity) where T : struct, IBufferElementData => GetBuffer<T>(entity, true);

        /// <summary>Gives the entity a new empty buffer of T, replacing any it had.</summary>
        public DynamicBuffer<T> SetBuffer<T>(Entity entity) where T : struct, IBufferElementData
        {
            var storage = new BufferStorage<T>();
            Store.Add(entity, typeof(T), storage);
            return new DynamicBuffer<T>(storage);
        }

        public bool TryGetBuffer<T>(Entity entity, out DynamicBuffer<T> buffer) where T : struct, IBufferElementData
        {
            bool has = Exists(entity) && Store.Has(entity, typeof(T));
            buffer = has ? GetBuffer<T>(entity) : default;
            return has;
        }

        // Singletons

        public T GetSingleton<T>() => CreateEntityQuery(ComponentType.ReadOnly<T>()).GetSingleton<T>();

        public bool Equals(EntityManager other) => m_Store == other.m_Store;

        public override bool Equals(object obj) => obj is EntityManager other && Equals(other);

        public override int GetHashCode() => m_Store?.GetHashCode() ?? 0;

        public static bool operator ==(EntityManager lhs, EntityManager rhs) => lhs.Equals(rhs);

        public static bool operator !=(EntityManager lhs, EntityManager rhs) => !lhs.Equals(rhs);
    }
}
