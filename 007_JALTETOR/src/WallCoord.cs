using BELLENO.Core.Grid;

namespace JALTETOR
{
    public class WallCoord
    {
        public GridCoord coords;
    }
}
