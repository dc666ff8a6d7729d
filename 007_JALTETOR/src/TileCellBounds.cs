using BELLENO.Core.Grid;

namespace JALTETOR
{
    /// <summary>
    /// A box of grid cells: its lowest cell and its size in cells.
    /// </summary>
    public struct TileCellBounds
    {
        public GridCoord Min;
        public int SizeX;
        public int SizeY;
    }
}
