namespace JALTETOR
{
    /// <summary>
    /// An item placed on a plot layer, as a plot layer records it.
    /// </summary>
    public class PlotItem
    {
        public readonly System.Collections.Generic.List<PlotItemLocation> ItemLocations = new System.Collections.Generic.List<PlotItemLocation>();
    }
}
