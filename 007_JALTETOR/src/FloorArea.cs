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
    }
}
