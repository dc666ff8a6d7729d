namespace JALTETOR
{
    /// <summary>
    /// The content of one tile of a plot: whether floor lies on it and of which tile type.
    /// </summary>
    public class PlotTile
    {
        public bool IsFloorPlotTile;

        public EPlotTileType PlotTileType = EPlotTileType.Default;
    }
}
