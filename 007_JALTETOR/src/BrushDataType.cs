using System.Collections.Generic;
using BELLENO.Core.Grid;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The kind of data a landscape brush paints; gives the cells the brush covers along a drag.
    /// </summary>
    public class BrushDataType
    {
        public static readonly BrushDataType FloorArea = new BrushDataType();

        public void GetCellsForBrushRaycast1Small(Vector3Int sourceCell, Vector3Int targetCell, Vector4 direction, ref List<LandscapeUtils.CellInfo> cellList, ref GridCoord endCell)
        {
            HoverGridCoordTool.GetCellsForBrushRaycast(sourceCell, targetCell, direction, 1, ref cellList, out endCell);
        }

        public void GetCellsForBrushRaycast1Large(Vector3Int sourceCell, Vector3Int targetCell, Vector4 direction, ref List<LandscapeUtils.CellInfo> cellList, ref GridCoord endCell)
        {
            HoverGridCoordTool.GetCellsForBrushRaycast(sourceCell, targetCell, direction, 2, ref cellList, out endCell);
        }
    }
}
