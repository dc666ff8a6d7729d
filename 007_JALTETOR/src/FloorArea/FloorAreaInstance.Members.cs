using System.Collections.Generic;
using BELLENO.Core.Grid;
using UnityEngine;

namespace JALTETOR;

/// <summary>
/// What the area's build effect reads and clears: the construction material, the grids it is
/// written on, and the placements and boundary walls whose items it scales.
/// </summary>
public partial class FloorAreaInstance
{
    /// <summary> The construction material faded in over the area's items; null when none runs. </summary>
    public Material ConstructionGridMapState { get; set; }

    public List<GridWritableResource> GridWritableResources { get; } = new List<GridWritableResource>();

    public GridArray<bool> BuildGrid { get; set; }

    public GridArray<bool> OccupationGrid { get; set; }

    public List<PlacementInstance> PlacementInstances { get; } = new List<PlacementInstance>();

    public List<BoundaryWall> BoundaryWalls { get; } = new List<BoundaryWall>();

    /// <summary> The bounds of the occupied cells (empty at the anchor when none). </summary>
    public TileCellBounds OccupiedGridBounds
    {
        get
        {
            if (OccupiedCells.Count == 0)
                return new TileCellBounds { Min = Anchor };
            int minX = int.MaxValue, minY = int.MaxValue, maxX = int.MinValue, maxY = int.MinValue;
            foreach (var cell in OccupiedCells)
            {
                minX = System.Math.Min(minX, cell.X);
                minY = System.Math.Min(minY, cell.Y);
                maxX = System.Math.Max(maxX, cell.X);
                maxY = System.Math.Max(maxY, cell.Y);
            }
            return new TileCellBounds { Min = new GridCoord(minX, minY), SizeX = maxX - minX + 1, SizeY = maxY - minY + 1 };
        }
    }

    /// <summary> The world position of a grid position (in cells) from the origin, one unit a cell. </summary>
    public Unity.Mathematics.float3 GetWorldPos(GridPos gridPos, Unity.Mathematics.float3 origin) => origin + new Unity.Mathematics.float3(gridPos.X, 0f, gridPos.Y);
}
