/*
 * Carries the asset id of a room item's entity and whether that asset needs a persistent id, with
 * value equality over both fields.
 */
using Unity.Entities;

namespace BELLENO.World.Rooms
{
    /// <summary>
    /// The player asset a room item holds, as a component of its entity.
    /// </summary>
    public struct ContainerItem : IComponentData, System.IEquatable<ContainerItem>
    {
        public int AssetId;
        public bool RequiresPersistentId;

        public bool Equals(ContainerItem other) => AssetId == other.AssetId && RequiresPersistentId == other.RequiresPersistentId;
        public override bool Equals(object obj) => obj is ContainerItem other && Equals(other);
        /// <summary>
        /// Hashes the same two fields Equals compares, so equal components always hash alike.
        /// </summary>
        public override int GetHashCode() => System.HashCode.Combine(AssetId, RequiresPersistentId);
        public static bool operator ==(ContainerItem a, ContainerItem b) => a.Equals(b);
        public static bool operator !=(ContainerItem a, ContainerItem b) => !a.Equals(b);
    }
}
