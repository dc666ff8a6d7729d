namespace JALTETOR
{
    /// <summary>
    /// Frame rate settings of the console build.
    /// </summary>
    public static class PS5SupportManager
    {
        /// <summary>
        /// The frame rate the game targets where it has headroom; the default frame rate limit.
        /// </summary>
        public const int highMarginFrameRate = 60;
    }
}
