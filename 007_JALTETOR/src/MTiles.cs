namespace JALTETOR
{
    /// <summary>
    /// Tile constants of a level: how many plot layers a plot has and the size of the level's
    /// landscape grid in tiles.
    /// </summary>
    public static class MTiles
    {
        public const int cPlotLayerCount = (int)EPlotLayer.NumLayers;

        public const int cLevelSizeInTilesX = 256;

        public const int cLevelSizeInTilesZ = 256;
    }
}
