using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The data of one area that a floor area's visuals are built from.
    /// </summary>
    public class AreaDataEntry
    {
        /// <summary> The world the area belongs to. </summary>
        public AreaWorld World;

        /// <summary> The world position of a tile's centre, where its particle effect plays. </summary>
        public Vector3 GetTilePositionForParticleEffect(int x, int y, int z, Vector3Int chunkPos)
        {
            return new Vector3(x + 0.5f, y, z + 0.5f) + (Vector3)chunkPos;
        }

        /// <summary> The world position of a tile's corner, where its shockwave effect starts. </summary>
        public Vector3 GetTilePositionForShockwaveEffect(int x, int y, int z, Vector3Int chunkPos)
        {
            return new Vector3(x, y, z) + (Vector3)chunkPos;
        }
    }
}
