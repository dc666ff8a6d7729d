using BELLENO.Core.Grid;

namespace JALTETOR
{
    /// <summary>
    /// Constant grid values shared by the landscape tools.
    /// </summary>
    public static class GridConstants
    {
        /// <summary>
        /// A cell no grid holds: marks "no cell" in results.
        /// </summary>
        public static readonly GridCoord InvalidGridCoord = new GridCoord(int.MinValue, int.MinValue);
    }
}
