using System.Collections.Generic;
using BELLENO.Core.Utils;
using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Reads components of a graph's world for the graph's nodes.
    /// </summary>
    public readonly struct ECGraphRef
    {
        private readonly Unity.Entities.World _world;

        public ECGraphRef(Unity.Entities.World world)
        {
            _world = world;
        }

        /// <summary>
        /// The component of every node in the map whose entity has one.
        /// </summary>
        public List<T> GrabAllComponentData<T>(BELLENOHashMap<int, Node> nodes) where T : struct, IComponentData
        {
            var components = new List<T>();
            if (_world == null)
                return components;
            foreach (var pair in nodes)
                if (pair.Value != null && _world.EntityManager.HasComponent<T>(pair.Value.Entity))
                    components.Add(_world.EntityManager.GetComponentData<T>(pair.Value.Entity));
            return components;
        }
    }
}
