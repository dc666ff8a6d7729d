// Stand-in for Unity.Entities' World, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Unity.Core;

namespace Unity.Entities
{
    /// <summary>Holds an entity store and the systems that run over it.</summary>
    public class World : IDisposable
    {
        static readonly List<World> s_AllWorlds = new List<World>();

        public static ReadOnlyCollection<World> All { get; } = s_AllWorlds.AsReadOnly();

        public static World DefaultGameObjectInjectionWorld { get; set; }

        readonly EntityStore m_Store;
        readonly List<ComponentSystemBase> m_Systems = new List<ComponentSystemBase>();
        readonly Dictionary<Type, ComponentSystemBase> m_SystemLookup = new Dictionary<Type, ComponentSystemBase>();

        public World(string name)
        {
            Name = name;
            m_Store = new EntityStore { World = this };
            IsCreated = true;
            Unmanaged = new WorldUnmanaged(this);
            s_AllWorlds.Add(this);
        }

        public string Name { get; }

        public bool IsCreated { get; private set; }

        public EntityManager EntityManager => new EntityManager(m_Store);

        public WorldUnmanaged Unmanaged { get; }

        public TimeData Time { get; private set; }

        public IReadOnlyList<ComponentSystemBase> Systems => m_Systems;

        public void SetTime(TimeData newTimeData) => Time = newTimeData;

        public override string ToString() => Name;

        // Systems

        public T GetExistingSystem<T>() where T : ComponentSystemBase => (T)GetExistingSystem(typeof(T));

        public ComponentSystemBase GetExistingSystem(Type type)
        {
            m_SystemLookup.TryGetValue(type, out var system);
            return system;
        }

        public T GetExistingSystemManaged<T>() where T : ComponentSystemBase => GetExistingSystem<T>();

        public T GetOrCreateSystem<T>() where T : ComponentSystemBase => (T)GetOrCreateSystem(typeof(T));

        public ComponentSystemBase GetOrCreateSystem(Type type) => GetExistingSystem(type) ?? CreateSystem(type);

        public T GetOrCreateSystemManaged<T>() where T : ComponentSystemBase => GetOrCreateSystem<T>();

        public T CreateSystem<T>() where T : ComponentSystemBase => (T)CreateSystem(typeof(T));

        public ComponentSystemBase CreateSystem(Type type) => AddSystem((ComponentSystemBase)Activator.CreateInstance(type, true));

        public T AddSystem<T>(T system) where T : ComponentSystemBase
        {
            m_Systems.Add(system);
            m_SystemLookup[system.GetType()] = system;
            try
            {
                system.CreateInstance(this);
            }
            catch
            {
                // A system whose OnCreate throws is not kept.
                m_Systems.Remove(system);
                m_SystemLookup.Remove(system.GetType());
                throw;
            }
            return system;
        }

        /// <summary>Updates the world's root groups: initialization, simulation, then presentation.</summary>
        public void Update()
        {
            GetExistingSystem<InitializationSystemGroup>()?.Update();
            GetExistingSystem<SimulationSystemGroup>()?.Update();
            GetExistingSystem<PresentationSystemGroup>()?.Update();
        }

        /// <summary>
        /// Disposing a world twice returns quietly in this stub, while Unity throws an
        /// ArgumentException for a world that is already disposed.
        /// </summary>
        public void Dispose()
        {
            if (!IsCreated)
                return;
            for (int i = m_Systems.Count - 1; i >= 0; i--)
                m_Systems[i].DestroyInstance();
            m_Systems.Clear();
            m_SystemLookup.Clear();
            IsCreated = false;
            s_AllWorlds.Remove(this);
            if (DefaultGameObjectInjectionWorld == this)
                DefaultGameObjectInjectionWorld = null;
        }
    }
}
