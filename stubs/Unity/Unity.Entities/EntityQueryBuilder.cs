// Stand-in for Unity.Entities' EntityQueryBuilder, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;
using Unity.Collections;

namespace Unity.Entities
{
    /// <summary>Collects component types, then builds an EntityQuery over a world.</summary>
    public struct EntityQueryBuilder
    {
        sealed class Data
        {
            public readonly List<ComponentType> All = new List<ComponentType>();
            public readonly List<ComponentType> Any = new List<ComponentType>();
            public readonly List<ComponentType> None = new List<ComponentType>();
            public EntityQueryOptions Options;
        }

        readonly Data m_Data;

        /// <summary>
        /// The allocator is ignored and the lists are managed, so Dispose frees nothing.
        /// </summary>
        public EntityQueryBuilder(Allocator allocator)
        {
            m_Data = new Data();
        }

        EntityQueryBuilder Add<T>(List<ComponentType> into, ComponentType.AccessMode mode)
        {
            into.Add(new ComponentType(typeof(T), mode));
            return this;
        }

        public EntityQueryBuilder WithAll<T1>() => Add<T1>(m_Data.All, ComponentType.AccessMode.ReadOnly);
        public EntityQueryBuilder WithAll<T1, T2>() => WithAll<T1>().WithAll<T2>();
        public EntityQueryBuilder WithAll<T1, T2, T3>() => WithAll<T1, T2>().WithAll<T3>();
        public EntityQueryBuilder WithAll<T1, T2, T3, T4>() => WithAll<T1, T2, T3>().WithAll<T4>();
        public EntityQueryBuilder WithAllRW<T1>() => Add<T1>(m_Data.All, ComponentType.AccessMode.ReadWrite);
        public EntityQueryBuilder WithAllRW<T1, T2>() => WithAllRW<T1>().WithAllRW<T2>();
        public EntityQueryBuilder WithAny<T1>() => Add<T1>(m_Data.Any, ComponentType.AccessMode.ReadOnly);
        public EntityQueryBuilder WithAny<T1, T2>() => WithAny<T1>().WithAny<T2>();
        public EntityQueryBuilder WithAny<T1, T2, T3>() => WithAny<T1, T2>().WithAny<T3>();
        public EntityQueryBuilder WithNone<T1>() => Add<T1>(m_Data.None, ComponentType.AccessMode.Exclude);
        public EntityQueryBuilder WithNone<T1, T2>() => WithNone<T1>().WithNone<T2>();
        public EntityQueryBuilder WithNone<T1, T2, T3>() => WithNone<T1, T2>().WithNone<T3>();

        public EntityQueryBuilder WithOptions(EntityQueryOptions options)
        {
            m_Data.Options = options;
            return this;
        }

        public void AddAll(ComponentType type) => m_Data.All.Add(type);

        EntityQueryDesc Desc() => new EntityQueryDesc
        {
            All = m_Data.All.ToArray(),
            Any = m_Data.Any.ToArray(),
            None = m_Data.None.ToArray(),
            Options = m_Data.Options,
        };

        public EntityQuery Build(EntityManager entityManager) => entityManager.CreateEntityQuery(Desc());

        public EntityQuery Build(ComponentSystemBase systemBase) => systemBase.GetEntityQuery(Desc());

        public void Dispose()
        {
        }
    }
}
