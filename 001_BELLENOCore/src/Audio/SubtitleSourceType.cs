namespace BELLENO.Core.Audio
{
    /// <summary>
    /// Defines types of things that can play subtitles.
    /// </summary>
    /// <remarks>
    /// This must match bitwise with SubtitlePauseType.
    /// </remarks>
    public enum SubtitleSourceType
    {
        /// <summary>
        /// AudioEvent is 0 and Radio 1, matching SubtitlePauseType's first two values.
        /// </summary>
        AudioEvent,
        Radio
    }
}
