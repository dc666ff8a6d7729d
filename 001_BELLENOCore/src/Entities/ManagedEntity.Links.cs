using System.Collections.Generic;

namespace BELLENO.Core.Entities
{
    public abstract partial class ManagedEntity
    {
        private readonly List<ManagedEntityLink> _links = new List<ManagedEntityLink>();

        /// <summary>
        /// The name of the entity's class, for logs.
        /// </summary>
        public string EntityType => GetType().Name;

        public IReadOnlyList<ManagedEntityLink> Links => _links;

        protected void SocialGroupAdd(Unity.Entities.Entity member)
        {
        }

        protected void SocialGroupRemove(Unity.Entities.Entity member)
        {
        }

        /// <summary>
        /// Restores membership of a saved social group; the caller sets the link's owner.
        /// </summary>
        protected ManagedEntityLink AddSocialGroup<TSaveData>(ManagedEntity group, TSaveData saveData) => AddLinkTo(group);

        /// <summary>
        /// Restores a saved link to another entity; the caller sets the link's owner.
        /// </summary>
        protected ManagedEntityLink AddLink<TSaveData>(ManagedEntity linked, in TSaveData saveData) => AddLinkTo(linked);

        private ManagedEntityLink AddLinkTo(ManagedEntity target)
        {
            var link = new ManagedEntityLink(target);
            _links.Add(link);
            return link;
        }
    }

    /// <summary>
    /// A link from one managed entity to another, restored from a save.
    /// </summary>
    public class ManagedEntityLink
    {
        public ManagedEntityLink(ManagedEntity target) => Target = target;

        public ManagedEntity Target { get; }

        public ManagedEntity Owner { get; private set; }

        public void SetOwner(ManagedEntity owner) => Owner = owner;
    }
}
