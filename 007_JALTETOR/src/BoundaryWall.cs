namespace JALTETOR;

/// <summary>
/// A wall on a floor area's boundary, standing on the placement of its foundation.
/// </summary>
public class BoundaryWall
{
    public PlacementInstance FoundationPlacementInstance;
}
