using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Unity.Collections;
using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// The graph side of one world: its entities and the graph variables that buffer elements
    /// are bound to by token handle.
    /// </summary>
    public class GraphDomain
    {
        private static readonly Dictionary<Unity.Entities.World, GraphDomain> _domains = new Dictionary<Unity.Entities.World, GraphDomain>();

        private readonly Unity.Entities.World _world;
        private readonly Dictionary<Type, object> _vars = new Dictionary<Type, object>();

        public GraphDomain(Unity.Entities.World world)
        {
            _world = world;
            DebugChannelAmend = DebugName;
        }

        /// <summary>
        /// Gives the context added to each graph log message for a graph entity; by default the
        /// entity's debug name.
        /// </summary>
        public Func<Entity, string> DebugChannelAmend { get; set; }

        public static GraphDomain Get(Unity.Entities.World world)
        {
            if (world == null)
                return null;
            if (!_domains.TryGetValue(world, out var domain))
                _domains[world] = domain = new GraphDomain(world);
            return domain;
        }

        public Unity.Entities.EntityManager EntityManager => _world.EntityManager;

        public string DebugName(Entity entity) => EntityManager.GetName(entity);

        public void DestroyEntity(Entity entity) => EntityManager.DestroyEntity(entity);

        /// <summary>
        /// The T component of every entity that has one.
        /// </summary>
        public IEnumerable<T> Query<T>() where T : struct
        {
            var query = EntityManager.CreateEntityQuery(ComponentType.ReadOnly<T>());
            return query.ToComponentDataArray<T>(Allocator.Temp).ToArray();
        }

        /// <summary>
        /// Stores a variable and returns its token handle (never 0).
        /// </summary>
        public int AddVar<T>(T value)
        {
            var vars = Vars<T>();
            vars.Add(value);
            return vars.Count;
        }

        /// <summary>
        /// The variable behind a token handle; found is false (and a scratch value returned) for
        /// a handle never given out.
        /// </summary>
        public ref T GetVar<T>(int tokenHandle, out bool found)
        {
            var vars = Vars<T>();
            found = tokenHandle > 0 && tokenHandle <= vars.Count;
            if (!found)
                return ref _missing<T>.Value;
            return ref CollectionsMarshal.AsSpan(vars)[tokenHandle - 1];
        }

        private List<T> Vars<T>()
        {
            if (!_vars.TryGetValue(typeof(T), out var vars))
                _vars[typeof(T)] = vars = new List<T>();
            return (List<T>)vars;
        }

        private static class _missing<T>
        {
            public static T Value;
        }
    }
}
