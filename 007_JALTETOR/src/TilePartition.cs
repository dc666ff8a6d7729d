namespace JALTETOR
{
    /// <summary>
    /// A range of tile indices, x0 to x1 and y0 to y1 (end exclusive), to walk over a plot's tiles.
    /// </summary>
    public class TilePartition
    {
        public readonly int x0;
        public readonly int x1;
        public readonly int y0;
        public readonly int y1;

        /// <summary>
        /// The whole of a plot of the given size in tiles.
        /// </summary>
        public TilePartition(uint width, uint height)
        {
            x0 = 0;
            x1 = (int)width;
            y0 = 0;
            y1 = (int)height;
        }
    }
}
