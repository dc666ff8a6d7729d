namespace JALTETOR.GameLevelEditor
{
    /// <summary>
    /// Plot layer helpers of the level editor.
    /// </summary>
    public static class PlotLayerUtility
    {
        /// <summary>
        /// The plots hold which indicator layers are shown; this draws nothing.
        /// </summary>
        public static void RefreshIndicators()
        {
        }
    }
}
