using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// A floor area asset: its ID and its size in tiles.
    /// </summary>
    public class FloorArea : ScriptableObject
    {
        public int Id;

        public Vector2Int tileSize;

        /// <summary> The floor's layout: where its partitions stand. </summary>
        public FloorDesc FloorDesc = new FloorDesc();
    }
}
