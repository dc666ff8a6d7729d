// Stand-in for Unity.Entities' ComponentSystemBase, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;
using Unity.Collections;
using Unity.Core;

namespace Unity.Entities
{
    /// <summary>A system of a world: created once, then updated by its group.</summary>
    public abstract class ComponentSystemBase
    {
        readonly List<EntityQuery> m_Queries = new List<EntityQuery>();
        readonly List<EntityQuery> m_RequiredQueries = new List<EntityQuery>();
        bool m_Running;

        public World World { get; private set; }

        public EntityManager EntityManager => World.EntityManager;

        public bool Enabled { get; set; } = true;

        public TimeData Time => World.Time;

        public uint LastSystemVersion { get; private set; }

        public uint GlobalSystemVersion => EntityManager.GlobalSystemVersion;

        public Allocator WorldUpdateAllocator => Allocator.Temp;

        public EntityQuery[] EntityQueries => m_Queries.ToArray();

        internal void CreateInstance(World world)
        {
            World = world;
            ForEachLambdaJobDescription.CreateQueries(this);
            OnCreateForCompiler();
            OnCreate();
        }

        internal void DestroyInstance()
        {
            if (m_Running)
            {
                m_Running = false;
                OnStopRunning();
            }
            OnDestroy();
            World = null;
        }

        public abstract void Update();

        protected internal virtual void OnCreateForCompiler()
        {
        }

        protected virtual void OnCreate()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        protected virtual void OnStartRunning()
        {
        }

        protected virtual void OnStopRunning()
        {
        }

        /// <summary>
        /// Runs when enabled and either when it has no queries, or when each query
        /// given to RequireForUpdate (else any query it uses) matches an entity.
        /// </summary>
        public bool ShouldRunSystem()
        {
            if (World == null || !World.IsCreated)
                return false;
            if (m_RequiredQueries.Count > 0)
            {
                foreach (var query in m_RequiredQueries)
                    if (query.IsEmpty)
                        return false;
                return true;
            }
            if (m_Queries.Count == 0)
                return true;
            foreach (var query in m_Queries)
                if (!query.IsEmptyIgnoreFilter)
                    return true;
            return false;
        }

        /// <summary>Calls OnStartRunning/OnStopRunning as the system starts or stops running, then says whether to update.</summary>
        internal bool BeforeUpdate()
        {
            bool run = Enabled && ShouldRunSystem();
            if (run && !m_Running)
            {
                m_Running = true;
                OnStartRunning();
            }
            else if (!run && m_Running)
            {
                m_Running = false;
                OnStopRunning();
            }
            return run;
        }

        internal void AfterUpdate() => LastSystemVersion = GlobalSystemVersion;

        /// <summary>The system's query over these types: the one it already has, else a new one that gates its updates.</summary>
        public EntityQuery GetEntityQuery(params ComponentType[] componentTypes) => RegisterQuery(EntityManager.CreateEntityQuery(componentTypes));

        public EntityQuery GetEntityQuery(params EntityQueryDesc[] queryDesc) => RegisterQuery(EntityManager.CreateEntityQuery(queryDesc));

        /// <summary>Keeps a query once per distinct set of types, and gives back the one kept.</summary>
        internal EntityQuery RegisterQuery(EntityQuery query)
        {
            foreach (var known in m_Queries)
                if (known == query || known.SameTypes(query))
                    return known;
            m_Queries.Add(query);
            return query;
        }

        public void RequireForUpdate(EntityQuery query)
        {
            if (!m_Queries.Contains(query))
                m_Queries.Add(query);
            m_RequiredQueries.Add(query);
        }

        public void RequireForUpdate<T>() => RequireForUpdate(EntityManager.CreateEntityQuery(ComponentType.ReadOnly<T>()));

        public ComponentTypeHandle<T> GetComponentTypeHandle<T>(bool isReadOnly = false) => new ComponentTypeHandle<T>(isReadOnly, GlobalSystemVersion);

        public BufferTypeHandle<T> GetBufferTypeHandle<T>(bool isReadOnly = false) where T : struct, IBufferElementData => new BufferTypeHandle<T>(isReadOnly, GlobalSystemVersion);

        public EntityTypeHandle GetEntityTypeHandle() => new EntityTypeHandle();

        public ComponentDataFromEntity<T> GetComponentDataFromEntity<T>(bool isReadOnly = false) where T : struct, IComponentData => new ComponentDataFromEntity<T>(EntityManager.Store, isReadOnly);

        public BufferFromEntity<T> GetBufferFromEntity<T>(bool isReadOnly = false) where T : struct, IBufferElementData => new BufferFromEntity<T>(EntityManager.Store, isReadOnly);

        EntityQuery SingletonQuery<T>() => RegisterQuery(EntityManager.CreateEntityQuery(ComponentType.ReadOnly<T>()));

        public T GetSingleton<T>() => SingletonQuery<T>().GetSingleton<T>();

        public bool TryGetSingleton<T>(out T value) => SingletonQuery<T>().TryGetSingleton(out value);

    }
}
