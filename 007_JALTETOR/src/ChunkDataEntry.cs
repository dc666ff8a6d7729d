using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The data of the chunk a floor area's visuals sit in.
    /// </summary>
    public class ChunkDataEntry
    {
        /// <summary> The world the chunk belongs to. </summary>
        public AreaWorld Owner;

        /// <summary> The chunk's position, in chunks. </summary>
        public Vector3Int ChunkPos;

        /// <summary> The chunk's major tile type, which picks its materials. </summary>
        public int Major;

        /// <summary> The number of major tiles along each side of a chunk. </summary>
        public int ChunkSize = 16;

        /// <summary>
        /// The position, in major tiles of the chunk, of the tile with the given index counted
        /// row by row from the area's world position.
        /// </summary>
        public Vector3Int GetMajorTileSpacePosition(Vector3Int chunkPos, Vector3Int worldPosition, int index)
        {
            return new Vector3Int(worldPosition.x + index % ChunkSize, worldPosition.y, worldPosition.z + index / ChunkSize) - chunkPos * ChunkSize;
        }
    }
}
