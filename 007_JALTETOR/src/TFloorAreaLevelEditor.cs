namespace JALTETOR
{
    /// <summary>
    /// Level editor steps run on each plot before the scenario is saved.
    /// </summary>
    public static class TFloorAreaLevelEditor
    {
        /// <summary>
        /// Copies the plot's current landscape into its layers.
        /// </summary>
        public static void ApplyPlotLandscaping(FloorAreaPlotInstance plot)
        {
            Landscape landscape = plot.GetLandscapeConfigForCurrentLayer().Landscape;
            if (landscape != null)
                plot.LandscapeCopyDataToLayers(landscape);
        }

        /// <summary>
        /// Re-checks the plot's tiles against its items.
        /// </summary>
        public static void RunValidateItems(FloorAreaPlotInstance plot)
        {
            plot.ResetValidationTiles();
            plot.UpdateTileValidityVisuals();
        }
    }
}
