using System.Collections.Generic;
using BELLENO.Core.Utils;

namespace BELLENO.Core.Audio
{
	/// <summary>
	/// Get-only properties: the dictionaries cannot be replaced, only their contents changed.
	/// </summary>
	public class AudioEventBookmarks : MustCallDestroy
	{
		public Dictionary<int, List<int>> ClipsPlayed { get; }

		public Dictionary<int, List<int>> ClipsToPlay { get; }

		/// <summary>
		/// An event is bookmarked while the bookmarks hold clips still to play for it, keyed by the
		/// hash of the event's name.
		/// </summary>
		public bool IsAudioEventBookmarked(AudioEvent audioEvent, AudioImpact.Severity severity, AudioImpact.SolveType solveType, AudioEventBookmarks bookmarks)
		{
			return audioEvent != null && bookmarks?.ClipsToPlay != null && bookmarks.ClipsToPlay.ContainsKey(audioEvent.Name.GetHashCode());
		}
	}
}
