using System.Collections.Generic;
using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// The entities that carry one tag (a resource item, a group state, an availability flag).
    /// </summary>
    public class ECEntitySet
    {
        private readonly HashSet<Entity> _entities = new HashSet<Entity>();

        public bool Has(Entity entity) => _entities.Contains(entity);

        public void Add(Entity entity) => _entities.Add(entity);

        public void Remove(Entity entity) => _entities.Remove(entity);
    }
}
