using System.Collections;
using System.Collections.Generic;
using BELLENO.Core.Entities;
using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// The members of an item's social group: the entities that use the item together.
    /// </summary>
    public class SocialGroup : IEnumerable<Entity>
    {
        private readonly List<Entity> _members = new List<Entity>();

        public ManagedEntity Owner { get; private set; }

        public int Count => _members.Count;

        public SocialGroup SetOwner(ManagedEntity owner)
        {
            Owner = owner;
            return this;
        }

        /// <summary>
        /// True when the group belongs to the item and has members.
        /// </summary>
        public bool HasItem(ManagedEntity item) => item != null && Owner == item && _members.Count > 0;

        public bool Contains(Entity member) => _members.Contains(member);

        public void Add(Entity member)
        {
            if (!_members.Contains(member))
            {
                _members.Add(member);
            }
        }

        public bool Remove(Entity member) => _members.Remove(member);

        public IEnumerator<Entity> GetEnumerator() => _members.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
