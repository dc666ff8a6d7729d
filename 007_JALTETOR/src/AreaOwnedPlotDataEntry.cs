namespace JALTETOR
{
    /// <summary> An area on a plot the player owns. </summary>
    public class AreaOwnedPlotDataEntry : AreaDataEntry
    {
    }
}
