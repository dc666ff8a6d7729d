using System.Collections.Generic;
using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// The world the graph nodes live in, with its graph domain; one per world.
    /// </summary>
    public class GraphWorld
    {
        private static readonly Dictionary<Unity.Entities.World, GraphWorld> _worlds = new Dictionary<Unity.Entities.World, GraphWorld>();

        public readonly Unity.Entities.World UnityWorld;
        public readonly GraphDomain MDomain;

        private GraphWorld(Unity.Entities.World world)
        {
            UnityWorld = world;
            MDomain = new GraphDomain(world);
        }

        public static GraphWorld Get(Unity.Entities.World world)
        {
            if (world == null)
                return null;
            if (!_worlds.TryGetValue(world, out var graphWorld))
                _worlds[world] = graphWorld = new GraphWorld(world);
            return graphWorld;
        }

        public Unity.Entities.EntityManager EntityManager => UnityWorld.EntityManager;

        public WorldUnmanaged Unmanaged => UnityWorld.Unmanaged;
    }
}
