namespace JALTETOR.GameLevelEditor
{
    /// <summary>
    /// Redraws the level editor's plot overlays after plot settings change.
    /// </summary>
    public static class OverlayRenderer
    {
        /// <summary>
        /// The plots hold the overlay settings the renderer reads; this draws nothing.
        /// </summary>
        public static void RefreshOverlays()
        {
        }
    }
}
