using BELLENO.Core.Grid;

namespace JALTETOR
{
    public class WallCoord
    {
        public GridCoord coords;

        /// <summary>
        /// The wall packed into one number: the cell in the bits above the low four, the side in
        /// the low four, so masking with 0xFFF0 compares position only.
        /// </summary>
        public int Packed => ((coords.X & 0x3F) << 10) | ((coords.Y & 0x3F) << 4) | ((int)coords.side & 0xF);

        public static int operator ^(WallCoord lhs, WallCoord rhs) => lhs.Packed ^ rhs.Packed;
    }
}
