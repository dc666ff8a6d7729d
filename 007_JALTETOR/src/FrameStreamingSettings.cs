namespace JALTETOR
{
    /// <summary>
    /// Whether landscape data is streamed in over several frames; while it is, cell look-ups
    /// report nothing valid.
    /// </summary>
    public static class FrameStreamingSettings
    {
        public static bool enabled;
    }
}
