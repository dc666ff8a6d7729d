/*
 * Pause scopes for subtitles: AudioEvent and Radio share SubtitleSourceType's values 0 and 1, and
 * Any is -1.
 */
namespace BELLENO.Core.Audio
{
    public enum SubtitlePauseType
    {
        AudioEvent,
        Radio,

        Global,
        Any = -1
    }
}
