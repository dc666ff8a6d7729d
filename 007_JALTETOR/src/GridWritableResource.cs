using BELLENO.Core.Grid;
using UnityEngine;

namespace JALTETOR;

/// <summary>
/// A material written onto a floor area's build and occupation grids.
/// </summary>
public class GridWritableResource
{
    public Material Material;

    public GridArray<bool> BuildGrid { get; private set; }

    public GridArray<bool> OccupationGrid { get; private set; }

    /// <summary> Puts this resource's material back on the two grids given. </summary>
    public void SetMaterialOnGridMaps(GridArray<bool> buildGrid, GridArray<bool> occupationGrid)
    {
        BuildGrid = buildGrid;
        OccupationGrid = occupationGrid;
    }
}
