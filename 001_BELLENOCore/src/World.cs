using BELLENO.Core;
using Unity.Assertions;
using Unity.Collections;
using UnityEngine;
using Unity.Entities;
using System.Linq;
using System.Text;
using Unity.Profiling;
using BELLENO.Core.Utils;
using BELLENO.Core.ECS;
using BELLENO.Core.Audio;

namespace BELLENO.Core
{
    /// <summary>
    /// "World" is the singular point for bootstrapping everything to do with... everything. 
    /// It mostly serves as a context for which all "GameSystem" objects are associated with
    /// and manages the lifetime of those dependencies.
    /// As such it is necessary to maintain a small footprint of tiny systems.
    /// Game Designers should never have to reference core systems directly and instead rely on the "Level" component to maintain objects scoped to a particular level.
    /// </summary>
    public class World : MustCallDestroy
    {
        /// <summary>
        /// Active world instance.  Only one world can be active at a time.
        /// </summary>
        public static World Active { get; private set; }
        /// <summary>
        /// Created in the constructor and never replaced; Destroy tears it down without clearing
        /// the field.
        /// </summary>
        public readonly GameSystems GameSystems;

        /// <summary>
        /// Whether a level is loaded; game systems added after that get OnPostLoad at once.
        /// </summary>
        public bool LevelIsLoaded { get; set; }

        /// <summary>
        /// Whether the active world is still loading its level.
        /// </summary>
        public static bool IsLoading => Active != null && !Active.LevelIsLoaded;

        private JALTETOR.ProgressionTree _progressionTree;

        public JALTETOR.ProgressionTree GetProgressionTree() => _progressionTree ??= new JALTETOR.ProgressionTree();

        public World(AudioManagerConfig audioManagerConfig)
        {
            // Set up ECS manager, need to do this early so debug systems have a context to be attached to
            GameSystems = new GameSystems();
            // The ECS manager goes first so systems added after it, including the diagnostic one,
            // find it already registered.
            GameSystems.Add(new BELLENO.Core.ECS.ECSManager());
            GameSystems.Add(new ECSMigrationSystem());
            // The diagnostic system exists only in debug builds; code must handle a null result
            // from Get for it.
            if (Debug.isDebugBuild)
                GameSystems.Add(new ECSDiagnosticSystem());

            GameSystems.Add(new AudioManager(audioManagerConfig));
        }

        /// <summary>
        /// The active world, made and set active first when there is none (a client joining a shared session).
        /// </summary>
        public static World EnsureClientWorld()
        {
            if (Active == null)
                SetActive(new World(null));
            return Active;
        }

        public static void SetActive(World world)
        {
            // Only one World may be active at a time, so a second World must not be set active
            // while the first is still set.
            Assert.IsTrue(world != null);
            Assert.IsTrue(Active == null, "Only one LFMasterCore can be active!");
            Active = world;
        }

        public override void Destroy()
        {
            // Only the active World may be destroyed. Active is not reset here.
            Assert.IsTrue(Active == this);

            // First notify systems to clear out, we want everyone's un-references to settle before we conduct our entity leaks test.
            GameSystems.Destroy();

            CheckForEntityLeaks();
        }

        static void CheckForEntityLeaks()
        {
            // Check for entity leaks (entities created but not destroyed)
            var worlds = new Unity.Entities.World[Unity.Entities.World.All.Count];
            // Copy World.All first so the loop works on a fixed set of worlds even if one is
            // created or disposed meanwhile.
            for (int w = 0; w < worlds.Length; ++w)
                worlds[w] = Unity.Entities.World.All[w];
            foreach (var world in worlds)
            {
                if (world == null || !world.IsCreated)
                    continue;

                // GetAllEntities returns a native array that must be disposed; the using block
                // releases it even if logging throws.
                using (var entities = world.EntityManager.GetAllEntities())
                {
                    var entityCount = entities.Length;

                    // Unity creates a single private world up front which has a single entity in EndInitializationEntityCommandBufferSystem's ECB.
                    // Do not count it for error checking purposes.
                    if (world.Name == "Editor World")
                        entityCount -= 1;

                    // For the Editor World the count can be -1 here, which is still treated as no
                    // leak.
                    if (entityCount > 0)
                    {
                        var sb = new StringBuilder();
                        // The reported count is the adjusted one, while Debug.EntityCount is the
                        // raw total, so the two can differ by one.
                        sb.AppendFormat("Entity leaks in world {0}: {1}. There could have been leaks before, i.e. Entity Count {2} is not only caused by {0}\n", world.Name, entityCount, world.EntityManager.Debug.EntityCount);

                        // At most 30 entities are listed per world. For example, 45 leaks give 30
                        // lines plus the "More leaked entities" line.
                        for (int i = 0; i < Mathf.Min(30, entityCount); ++i)
                        {
                            var entity = entities[i];

                            var archetype = world.EntityManager.GetChunk(entity).Archetype;
                            sb.Append("Entity ").Append(entity);
                            sb.Append(" : ");
                            // Lists every component type of the entity's archetype, each followed
                            // by ", ".
                            for (int j = 0; j < archetype.GetComponentTypes().Length; ++j)
                            {
                                sb.Append(archetype.GetComponentTypes()[j].GetManagedType().Name);
                                sb.Append(", ");
                            }
                            sb.AppendLine();
                        }

                        if (entityCount > 30)
                            sb.AppendLine("More leaked entities not shown!");

                        Debug.LogError(sb.ToString());
                    }
                }
            }
        }

        public void Update()
        {
            GameSystems.Update();
        }

        public void LateUpdate()
        {
            GameSystems.LateUpdate();
        }

        public void FixedUpdate()
        {
            GameSystems.FixedUpdate();
        }

        /// <summary>
        /// Pauses all game system updates.
        /// </summary>
        public void PauseAllSystems()
        {
            // Pause all GameSystemManager updates
            GameSystems.Paused = true;
        }

        /// <summary>
        /// Resumes all game system updates.
        /// </summary>
        public void ResumeAllSystems()
        {
            // Resume all GameSystemManager updates
            GameSystems.Paused = false;
        }

        /// <summary>
        /// For the supplied system type T, sets whether the system is paused on each world that contains the supplied system.
        /// </summary>
        /// <typeparam name="T">The system type that will be paused or resumed.</typeparam>
        /// <param name="enabled">Whether the systems will be enabled during updates.</param>
        public void SetSystemsEnabled<T>(bool enabled) where T : SystemBase
        {
            // This applies to every created ECS world, not only the one tied to this World.
            foreach (var world in Unity.Entities.World.All)
            {
                if (world == null || !world.IsCreated)
                    continue;

                var system = world.GetExistingSystemManaged<T>();
                // Groups are skipped, so passing a ComponentSystemGroup type as T changes nothing.
                if (system != null && !(system is ComponentSystemGroup))
                    system.Enabled = enabled;
            }
        }
    }
}
