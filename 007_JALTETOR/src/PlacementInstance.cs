namespace JALTETOR;

/// <summary>
/// One placement in a floor area: the game item placed there.
/// </summary>
public class PlacementInstance
{
    public GameItemInstance GameItem;
}
