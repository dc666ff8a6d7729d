// Stand-in for Unity.Entities' EntityQuery, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Linq;
using Unity.Collections;
using Unity.Jobs;

namespace Unity.Entities
{
    /// <summary>Selects the entities of a world by the component types they hold.</summary>
    public class EntityQuery : IDisposable
    {
        internal readonly EntityStore Store;
        internal readonly List<Type> AllTypes = new List<Type>();
        internal readonly List<Type> AnyTypes = new List<Type>();
        internal readonly List<Type> NoneTypes = new List<Type>();
        internal EntityQueryOptions Options;
        readonly Dictionary<Type, object> m_SharedFilters = new Dictionary<Type, object>();

        /// <summary>A query over no world, as a default query is.</summary>
        public EntityQuery()
        {
        }

        internal EntityQuery(EntityStore store)
        {
            Store = store;
        }

        internal EntityQuery(EntityStore store, params EntityQueryDesc[] descs) : this(store)
        {
            foreach (var desc in descs)
            {
                Add(desc.All, AllTypes);
                Add(desc.Any, AnyTypes);
                Add(desc.None, NoneTypes);
                Options |= desc.Options;
            }
        }

        internal EntityQuery(EntityStore store, ComponentType[] types) : this(store)
        {
            foreach (var type in types)
                AddType(type);
        }

        static void Add(ComponentType[] types, List<Type> into)
        {
            if (types == null)
                return;
            foreach (var type in types)
            {
                var managed = type.GetManagedType();
                if (!into.Contains(managed))
                    into.Add(managed);
            }
        }

        internal void AddType(ComponentType type)
        {
            var managed = type.GetManagedType();
            var into = type.AccessModeType == ComponentType.AccessMode.Exclude ? NoneTypes : AllTypes;
            if (!into.Contains(managed))
                into.Add(managed);
        }

        internal bool Matches(EntityStore.Slot slot) => Matches(slot, true);

        /// <summary>
        /// This match never checks EntityDisabled, so disabled entities match. Unity leaves them
        /// out unless the query's options include them.
        /// </summary>
        bool Matches(EntityStore.Slot slot, bool filtered)
        {
            bool ignoreEnabled = (Options & EntityQueryOptions.IgnoreComponentEnabledState) != 0;
            foreach (var type in AllTypes)
                if (!slot.Components.ContainsKey(type) || (!ignoreEnabled && slot.Disabled.Contains(type)))
                    return false;
            foreach (var type in NoneTypes)
                if (slot.Components.ContainsKey(type) && (ignoreEnabled || !slot.Disabled.Contains(type)))
                    return false;
            if (AnyTypes.Count > 0 && !AnyTypes.Any(t => slot.Components.ContainsKey(t) && (ignoreEnabled || !slot.Disabled.Contains(t))))
                return false;
            if (filtered)
                foreach (var filter in m_SharedFilters)
                    if (!slot.Components.TryGetValue(filter.Key, out var value) || !Equals(value, filter.Value))
                        return false;
            return true;
        }

        internal bool SameTypes(EntityQuery other) =>
            Options == other.Options && AllTypes.Count == other.AllTypes.Count && AnyTypes.Count == other.AnyTypes.Count && NoneTypes.Count == other.NoneTypes.Count &&
            AllTypes.All(other.AllTypes.Contains) && AnyTypes.All(other.AnyTypes.Contains) && NoneTypes.All(other.NoneTypes.Contains);

        public bool Matches(Entity entity) => Store.Exists(entity) && Matches(Store.Get(entity));

        internal List<Entity> Entities()
        {
            var result = new List<Entity>();
            foreach (var entity in Store.All())
                if (Matches(Store.Get(entity)))
                    result.Add(entity);
            return result;
        }

        public bool IsEmpty => !Store.All().Any(e => Matches(Store.Get(e)));

        public bool IsEmptyIgnoreFilter => !Store.All().Any(e => Matches(Store.Get(e), false));

        public int CalculateEntityCount() => Entities().Count;

        public int CalculateEntityCountWithoutFiltering() => Store.All().Count(e => Matches(Store.Get(e), false));

        public NativeArray<Entity> ToEntityArray(Allocator allocator) => new NativeArray<Entity>(Entities().ToArray(), allocator);

        public NativeArray<T> ToComponentDataArray<T>(Allocator allocator) where T : struct
        {
            var entities = Entities();
            var values = new T[entities.Count];
            for (int i = 0; i < values.Length; i++)
                values[i] = Store.GetData<T>(entities[i]);
            return new NativeArray<T>(values, allocator);
        }

        public T[] ToComponentDataArray<T>() where T : class => Entities().Select(e => Store.GetData<T>(e)).ToArray();

        /// <summary>The matching entities grouped by the set of component types they hold.</summary>
        internal List<ArchetypeChunk> CreateChunks()
        {
            var chunks = new List<ArchetypeChunk>();
            var byKey = new Dictionary<string, List<Entity>>();
            var keys = new List<string>();
            foreach (var entity in Entities())
            {
                var slot = Store.Get(entity);
                string key = string.Join(",", slot.Components.Keys.Select(t => TypeManager.GetTypeIndex(t).Value).OrderBy(i => i));
                if (!byKey.TryGetValue(key, out var list))
                {
                    byKey.Add(key, list = new List<Entity>());
                    keys.Add(key);
                }
                list.Add(entity);
            }
            foreach (var key in keys)
                chunks.Add(new ArchetypeChunk(Store, byKey[key].ToArray()));
            return chunks;
        }

        Entity SingleEntity<T>()
        {
            var entities = Entities();
            if (entities.Count != 1)
                throw new InvalidOperationException($"GetSingleton<{typeof(T)}>() requires that exactly one entity exists that matches this query, but there are {entities.Count}.");
            return entities[0];
        }

        public T GetSingleton<T>() => Store.GetData<T>(SingleEntity<T>());

        public bool TryGetSingleton<T>(out T value)
        {
            var entities = Entities();
            value = entities.Count == 1 ? Store.GetData<T>(entities[0]) : default;
            return entities.Count == 1;
        }

        public void SetSharedComponentFilter<T>(T sharedComponent) where T : struct, ISharedComponentData => m_SharedFilters[typeof(T)] = sharedComponent;

        public void AddSharedComponentFilter<T>(T sharedComponent) where T : struct, ISharedComponentData => m_SharedFilters[typeof(T)] = sharedComponent;

        /// <summary>Change filters let every entity through here: no change versions are kept.</summary>
        public void SetChangedVersionFilterPersistent<T>()
        {
        }

        /// <summary>
        /// Every entity still passes. Unity keeps only the chunks written since the system last
        /// ran.
        /// </summary>
        public void AddChangedVersionFilter(ComponentType componentType)
        {
        }

        public void ResetFilter() => m_SharedFilters.Clear();

        public void CompleteDependency()
        {
        }

        public void AddDependency(JobHandle job)
        {
        }

        public void Dispose()
        {
        }
    }
}
