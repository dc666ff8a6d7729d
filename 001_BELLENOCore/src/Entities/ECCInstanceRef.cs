using Unity.Entities;

namespace BELLENO.Core.Entities
{
    /// <summary>
    /// Who a graph instance belongs to: the entity that authored it and the ID of its managed
    /// object (see ManagedEntity.ID).
    /// </summary>
    public struct ECCInstanceRef
    {
        public Entity Author;
        public int Managed;

        /// <summary>
        /// The reference of an instance without a managed object.
        /// </summary>
        public static readonly ECCInstanceRef Invalid = new ECCInstanceRef { Author = Entity.Null, Managed = 0 };
    }
}
