namespace JALTETOR
{
    /// <summary> Read access to the world grid that building visuals are laid out on. </summary>
    public class WorldGridRead
    {
        /// <summary> The grid's object in the scene; building visuals are parented under it. </summary>
        public UnityEngine.Transform transform { get; set; }

        /// <summary> The height of the piece placed at each grid position. </summary>
        public System.Collections.Generic.Dictionary<UnityEngine.Vector3Int, float> PieceHeights { get; } = new System.Collections.Generic.Dictionary<UnityEngine.Vector3Int, float>();

        /// <summary> The height of the piece at the position; the floor's minimum height where there is none. </summary>
        public float PieceHeightAtBoundDataPosition(UnityEngine.Vector3Int position, int minY)
        {
            return PieceHeights.TryGetValue(position, out var height) ? height : minY;
        }
    }
}
