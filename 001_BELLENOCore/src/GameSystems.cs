using System;
using System.Collections.Generic;
using BELLENO.Core.Utils;
using Unity.Assertions;
using Unity.Profiling;

namespace BELLENO.Core
{
    /// <summary>
    /// Update order:
    /// 1. Update sub-systems
    /// 2. Post-Update sub-systems
    /// 3. Late-Update sub-systems
    /// 
    /// </summary>
    public sealed partial class GameSystems : MustCallDestroy
    {
        static readonly ProfilerMarker _GameSystems_Update_Marker = new ProfilerMarker(nameof(GameSystems) + ".Update");
        static readonly ProfilerMarker _GameSystems_Debug_Marker = new ProfilerMarker(nameof(GameSystems) + ".Debug");
        static readonly ProfilerMarker _GameSystems_PostUpdate_Marker = new ProfilerMarker(nameof(GameSystems) + ".PostUpdate");
        static readonly ProfilerMarker _GameSystems_LateUpdate_Marker = new ProfilerMarker(nameof(GameSystems) + ".LateUpdate");
        static readonly ProfilerMarker _GameSystems_FixedUpdate_Marker = new ProfilerMarker(nameof(GameSystems) + ".FixedUpdate");

        Dictionary<Type, IGameSystem> _systems;
        List<IGameSystemUpdate> _updateSystems;
        List<IGameSystemPostUpdate> _postUpdateSystems;
        List<IGameSystemLateUpdate> _lateUpdateSystems;
        List<IGameSystemFixedUpdate> _fixedUpdateSystems;
        List<IGameSystemPostLoad> _postUpdateCalledOn; // List of all game systems PostLoadUpdate has been called on

        bool _paused = false;
        public bool Paused
        {
            get => _paused || PausedByMenu;
            set => _paused = value;
        }
        public bool PausedByMenu { get; }

        public GameSystems()
        {
            _systems = new Dictionary<Type, IGameSystem>();
            _updateSystems = new List<IGameSystemUpdate>();
            _postUpdateSystems = new List<IGameSystemPostUpdate>();
            _lateUpdateSystems = new List<IGameSystemLateUpdate>();
            _fixedUpdateSystems = new List<IGameSystemFixedUpdate>();
            _postUpdateCalledOn = new List<IGameSystemPostLoad>();
        }

        public override void Destroy()
        {
            foreach (var system in _systems.Values)
                system.Destroy();
            _systems = null;
            _updateSystems = null;
            _postUpdateSystems = null;
            _lateUpdateSystems = null;
            _fixedUpdateSystems = null;
            _postUpdateCalledOn = null;
        }

        public T Add<T>(T system)
            where T : IGameSystem
        {
            Assert.IsFalse(_systems.ContainsKey(typeof(T)), $"GameSystem of type {typeof(T)} already added.");
            _systems.Add(typeof(T), system);

            if (system is IGameSystemUpdate)
                _updateSystems.Add((IGameSystemUpdate)system);
            if (system is IGameSystemPostUpdate)
                _postUpdateSystems.Add((IGameSystemPostUpdate)system);
            if (system is IGameSystemLateUpdate)
                _lateUpdateSystems.Add((IGameSystemLateUpdate)system);
            if (system is IGameSystemFixedUpdate)
                _fixedUpdateSystems.Add((IGameSystemFixedUpdate)system);

            // Disable legacy systems in DOTS worlds.
            if (system is ILegacySystem)
            {
                foreach (var world in BELLENO.Core.Utils.WorldUtility.AllWorlds)
                {
                    if (world?.IsCreated == true)
                        world.GetExistingSystemManaged<BELLENO.Core.ECS.SystemIgnoreMigration>().ToggleLegacySystem(system);
                }
            }

            // PostLoad should only ever be called once for each game system.
            // If a game system is added after a level is loaded we must call PostLoad for it.
            if (system is IGameSystemPostLoad && World.Active?.LevelIsLoaded == true && !_postUpdateCalledOn.Contains((IGameSystemPostLoad)system))
            {
                _postUpdateCalledOn.Add((IGameSystemPostLoad)system);
                ((IGameSystemPostLoad)system).OnPostLoad();
            }

            return system;
        }

        public void Remove(IGameSystem system, bool destroy)
        {
            if (_systems.Remove(system.GetType()))
            {
                if (system is IGameSystemUpdate)
                    _updateSystems.Remove((IGameSystemUpdate)system);
                if (system is IGameSystemPostUpdate)
                    _postUpdateSystems.Remove((IGameSystemPostUpdate)system);
                if (system is IGameSystemLateUpdate)
                    _lateUpdateSystems.Remove((IGameSystemLateUpdate)system);
                if (system is IGameSystemFixedUpdate)
                    _fixedUpdateSystems.Remove((IGameSystemFixedUpdate)system);
                if (system is IGameSystemPostLoad)
                    _postUpdateCalledOn.Remove((IGameSystemPostLoad)system);

                if (destroy)
                    system.Destroy();
            }
        }

        public T Get<T>() where T : IGameSystem
        {
            if (_systems.TryGetValue(typeof(T), out var system))
                return (T)system;
            return default;
        }
        public bool Get<T>(out T system)
            where T : IGameSystem
        {
            var result = _systems.TryGetValue(typeof(T), out var temp_system);
            system = (T)temp_system;
            return result;
        }

        /// <summary>
        /// One-time call after loading a new level
        /// </summary>
        public void PostLevelLoad()
        {
            foreach (var system in _systems.Values)
            {
                if (system is IGameSystemPostLoad && !_postUpdateCalledOn.Contains((IGameSystemPostLoad)system))
                {
                    _postUpdateCalledOn.Add((IGameSystemPostLoad)system);
                    ((IGameSystemPostLoad)system).OnPostLoad();
                }
            }
        }

        /// <summary>
        /// One-time call before a level is unloaded
        /// </summary>
        public void PostLevelDestroy()
        {
            foreach (var system in _systems.Values)
            {
                if (system is IGameSystemPreUnload)
                    ((IGameSystemPreUnload)system).OnPreUnloadUpdate();
            }
        }

        public void Update()
        {
            using (_GameSystems_Update_Marker.Auto())
            {
                var paused = Paused;
                for (int i = 0; i < _updateSystems.Count; ++i)
                {
                    var system = _updateSystems[i];

                    if (i >= (int)GameSystemOrder.UnpausedUpdate && paused)
                        break;

                    system.OnUpdate();
                }
            }

#if UNITY_EDITOR || DEVELOPMENT
            using (_GameSystems_Debug_Marker.Auto())
            {
                for (int i = 0; i < _updateSystems.Count; ++i)
                {
                    var debugSystem = _updateSystems[i] as IGameSystemUpdateDebug;
                    if (debugSystem == null)
                        continue;

                    debugSystem.OnDebugUpdate();
                }
            }
#endif
        }

        public void LateUpdate()
        {
            using (_GameSystems_PostUpdate_Marker.Auto())
            {
                var paused = Paused;
                for (int i = 0; i < _postUpdateSystems.Count; ++i)
                {
                    var system = _postUpdateSystems[i];

                    if (i >= (int)GameSystemOrder.UnpausedPostUpdate && paused)
                        break;

                    system.OnPostUpdate();
                }

            }

            using (_GameSystems_LateUpdate_Marker.Auto())
            {
                var paused = Paused;
                for (int i = 0; i < _lateUpdateSystems.Count; ++i)
                {
                    var system = _lateUpdateSystems[i];

                    if (i >= (int)GameSystemOrder.UnpausedLateUpdate && paused)
                        break;

                    system.OnLateUpdate();
                }
            }
        }

        public void FixedUpdate()
        {
            using (_GameSystems_FixedUpdate_Marker.Auto())
            {
                var paused = Paused;
                for (int i = 0; i < _fixedUpdateSystems.Count; ++i)
                {
                    var system = _fixedUpdateSystems[i];

                    if (i >= (int)GameSystemOrder.UnpausedFixedUpdate && paused)
                        break;

                    system.OnFixedUpdate();
                }
            }
        }
    }
}
