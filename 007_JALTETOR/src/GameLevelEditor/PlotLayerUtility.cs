namespace JALTETOR.GameLevelEditor
{
    /// <summary>
    /// Plot layer helpers of the level editor.
    /// </summary>
    public static class PlotLayerUtility
    {
        /// <summary>
        /// The plots hold which indicator layers are shown; nothing is drawn here.
        /// </summary>
        public static void RefreshIndicators()
        {
        }
    }
}
