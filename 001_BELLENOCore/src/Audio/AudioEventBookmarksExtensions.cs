namespace BELLENO.Core.Audio
{
    public static class AudioEventBookmarksExtensions
    {
        /// <summary>
        /// An event is bookmarked while the bookmarks hold clips still to play for it, keyed by the
        /// hash of the event's name. No bookmarks (null) bookmark nothing.
        /// </summary>
        public static bool IsAudioEventBookmarked(this AudioEventBookmarks eventBookmarks, AudioEvent audioEvent, AudioImpact.Severity severity, AudioImpact.SolveType solveType, AudioEventBookmarks bookmarks)
        {
            return audioEvent != null && bookmarks?.ClipsToPlay != null && bookmarks.ClipsToPlay.ContainsKey(audioEvent.EventName.GetHashCode());
        }
    }
}
