namespace JALTETOR
{
    /// <summary>
    /// The index of a tile in a plot.
    /// </summary>
    public struct PlotTileCoordinate
    {
        public int x;
        public int y;

        public PlotTileCoordinate(int x, int y)
        {
            this.x = x;
            this.y = y;
        }
    }
}
