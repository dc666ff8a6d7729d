namespace JALTETOR
{
    /// <summary>
    /// Durations, in seconds, shared by the UI's fades and tweens.
    /// </summary>
    public static class BELLENOHardCodedTimings
    {
        public const float DURATION_FAST = 0.25f;
    }
}
