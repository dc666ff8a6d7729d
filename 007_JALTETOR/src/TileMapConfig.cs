namespace JALTETOR
{
    /// <summary> Settings of a tile map: its chunk size, its space and the texture it is drawn into. </summary>
    public class TileMapConfig
    {
        public int ChunkSize;
        public bool IsTextureSpace;
        public TileMap.TileMapTextureConfig TileMapTexture;
    }
}
