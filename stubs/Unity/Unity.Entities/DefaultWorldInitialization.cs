// Stand-in for Unity.Entities' DefaultWorldInitialization, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Unity.Entities
{
    /// <summary>
    /// Builds the default world as the player does at start: every system class of the loaded
    /// assemblies without [DisableAutoCreation], each put into the group its [UpdateInGroup]
    /// names (the simulation group when none), the groups then sorted.
    /// </summary>
    public static class DefaultWorldInitialization
    {
        /// <summary>
        /// editorWorld is ignored here, while Unity uses it to pick the editor's set of systems.
        /// </summary>
        public static World Initialize(string defaultWorldName, bool editorWorld = false)
        {
            var world = new World(defaultWorldName);
            World.DefaultGameObjectInjectionWorld = world;
            // Unlike Unity, the world is not appended to the player loop, so its groups update
            // only when something calls them.
            AddSystemsToRootLevelSystemGroups(world, GetAllSystems());
            return world;
        }

        public static IReadOnlyList<Type> GetAllSystems()
        {
            var systems = new List<Type>();
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (assembly.IsDynamic)
                    continue;
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types.Where(t => t != null).ToArray();
                }
                foreach (var type in types)
                {
                    if (type.IsAbstract || type.ContainsGenericParameters || !typeof(ComponentSystemBase).IsAssignableFrom(type))
                        continue;
                    if (type.GetCustomAttribute<DisableAutoCreationAttribute>(false) != null || type.Assembly.GetCustomAttribute<DisableAutoCreationAttribute>() != null)
                        continue;
                    if (type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) == null)
                        continue;
                    systems.Add(type);
                }
            }
            return systems;
        }

        public static void AddSystemsToRootLevelSystemGroups(World world, IEnumerable<Type> systemTypes)
        {
            var initialization = world.GetOrCreateSystem<InitializationSystemGroup>();
            var simulation = world.GetOrCreateSystem<SimulationSystemGroup>();
            var presentation = world.GetOrCreateSystem<PresentationSystemGroup>();
            var types = new List<Type>();
            foreach (var type in systemTypes)
            {
                // As the player does, a system that fails to be created is logged and left out.
                try
                {
                    world.GetOrCreateSystem(type);
                    types.Add(type);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine($"Creating system {type} failed: {e}");
                }
            }
            foreach (var type in types)
            {
                if (type == typeof(InitializationSystemGroup) || type == typeof(SimulationSystemGroup) || type == typeof(PresentationSystemGroup))
                    continue;
                var system = world.GetExistingSystem(type);
                var groupAttribute = type.GetCustomAttributes<UpdateInGroupAttribute>(true).FirstOrDefault();
                var groupType = groupAttribute?.GroupType ?? typeof(SimulationSystemGroup);
                try
                {
                    if (!(world.GetOrCreateSystem(groupType) is ComponentSystemGroup group))
                        throw new InvalidOperationException($"{type} is in [UpdateInGroup({groupType})], which is not a ComponentSystemGroup.");
                    group.AddSystemToUpdateList(system);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine($"Adding system {type} to its group failed: {e}");
                }
            }
            initialization.SortSystems();
            simulation.SortSystems();
            presentation.SortSystems();
        }
    }
}
