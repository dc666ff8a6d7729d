namespace JALTETOR
{
    /// <summary>
    /// The landscape of one plot layer, kept as a copy of a landscape.
    /// </summary>
    public class FloorAreaPlotAreaLandscapeConfig
    {
        public Landscape Landscape { get; private set; }

        public void CopyDataFromLandscape(Landscape landscape) => Landscape = landscape;
    }
}
