using System;
using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// A mount of a state: a component put on the graph entity while the state is active.
    /// HasMountRefs tells whether the mount names a component.
    /// </summary>
    [Serializable]
    public struct MountBlittable
    {
        public ComponentType MountType;
        public bool HasMountRefs;

        public void RemoveFromEntity(GraphDomain domain, Entity entity)
        {
            if (!HasMountRefs)
                return;
            domain.EntityManager.RemoveComponent(entity, MountType);
        }

        /// <summary>
        /// Puts the mount's component on the entity; a mount that names none drops its references.
        /// </summary>
        public void SetMounts(GraphDomain domain, Entity entity, ref ECGraph graph)
        {
            if (MountType == default)
            {
                HasMountRefs = false;
                return;
            }
            domain.EntityManager.AddComponent(entity, MountType);
            HasMountRefs = true;
        }
    }
}
