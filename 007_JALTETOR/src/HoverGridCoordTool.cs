using System.Collections.Generic;
using BELLENO.Core.Grid;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Finds the landscape cells a brush covers when dragged along a line of cells.
    /// Cells are (x, z) of the raycast cell; the direction is (x, z) too.
    /// </summary>
    public static class HoverGridCoordTool
    {
        public static void GetCellsForBrushRaycast1Small(Vector3Int sourceCell, Vector3Int targetCell, Vector4 direction, ref List<LandscapeUtils.CellInfo> cellList, out GridCoord endCell)
        {
            GetCellsForBrushRaycast(sourceCell, targetCell, direction, 1, ref cellList, out endCell);
        }

        /// <summary>
        /// Steps from the source cell toward the target cell in the given direction (each axis
        /// rounded to -1, 0 or 1), adding the brushSize x brushSize block of cells at each step.
        /// endCell is the last cell stepped on.
        /// </summary>
        internal static void GetCellsForBrushRaycast(Vector3Int sourceCell, Vector3Int targetCell, Vector4 direction, int brushSize, ref List<LandscapeUtils.CellInfo> cellList, out GridCoord endCell)
        {
            if (cellList == null)
                cellList = new List<LandscapeUtils.CellInfo>();
            cellList.Clear();

            int stepX = Mathf.RoundToInt(direction.x);
            int stepZ = Mathf.RoundToInt(direction.y);
            int steps = Mathf.Max(Mathf.Abs(targetCell.x - sourceCell.x), Mathf.Abs(targetCell.z - sourceCell.z));
            if (stepX == 0 && stepZ == 0)
                steps = 0;

            var seen = new HashSet<GridCoord>();
            var cell = new GridCoord(sourceCell.x, sourceCell.z);
            for (int i = 0; i <= steps; i++)
            {
                cell = new GridCoord(sourceCell.x + stepX * i, sourceCell.z + stepZ * i);
                for (int bx = 0; bx < brushSize; bx++)
                {
                    for (int bz = 0; bz < brushSize; bz++)
                    {
                        var brushCell = new GridCoord(cell.X + bx, cell.Y + bz);
                        if (seen.Add(brushCell))
                            cellList.Add(new LandscapeUtils.CellInfo { Cell = brushCell, Rotation = LandscapeUtils.Rotation.Default, Exists = true });
                    }
                }
            }
            endCell = cell;
        }
    }
}
