namespace JALTETOR
{
    /// <summary>
    /// What a plot knows of an item placed on it: the lowest plot layer the item is restricted to (0 for none).
    /// </summary>
    public class FloorAreaPlotItem
    {
        public int PlotLayerRestrictionLevel;
    }
}
