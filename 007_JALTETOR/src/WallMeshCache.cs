using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The wall meshes last built for a building (inside, outside, and walls awaiting demolition),
    /// with the tiles and offsets they were built from.
    /// </summary>
    public class WallMeshCache
    {
        public Mesh WallMeshContent_Inside { get; private set; } = new Mesh();
        public Mesh WallMeshContent_Outside { get; private set; } = new Mesh();
        public Mesh WallMeshContent_Inside_PD { get; private set; } = new Mesh();

        public TileAttributeArray Attributes_Inside { get; private set; }
        public TileAttributeArray Attributes_Outside { get; private set; }
        public TileAttributeArray Attributes_PendingDestruction { get; private set; }

        public Bounds MaxExtent_Inside { get; private set; }
        public Bounds MaxExtent_Outside { get; private set; }
        public Bounds MaxExtent_PendingDestruction { get; private set; }

        public void SyncWallMeshCachedContent_Inside(AreaDataEntry area, ChunkDataEntry chunk, Vector3Int position, TileAttributeArray attributes, Vector3Int offset)
        {
            Attributes_Inside = attributes;
        }

        public void SyncWallMeshCachedContent_Outside(AreaDataEntry area, ChunkDataEntry chunk, Vector3Int position, TileAttributeArray attributes, Vector3Int offset)
        {
            Attributes_Outside = attributes;
        }

        public void SyncWallMeshCachedContent_PendingDestruction(AreaDataEntry area, ChunkDataEntry chunk, Vector3Int position, TileAttributeArray attributes, Vector3Int offset)
        {
            Attributes_PendingDestruction = attributes;
        }

        /// <summary> Takes the mesh's current bounds as the largest extent of the walls. </summary>
        public void SyncWallMeshMaxExtent_Inside() => MaxExtent_Inside = WallMeshContent_Inside.bounds;

        public void SyncWallMeshMaxExtent_Outside() => MaxExtent_Outside = WallMeshContent_Outside.bounds;

        public void SyncWallMeshMaxExtent_PendingDestruction() => MaxExtent_PendingDestruction = WallMeshContent_Inside_PD.bounds;
    }
}
