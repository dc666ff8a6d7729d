/*
 * Integer-keyed lists of clips already played and of clips still to play.
 */
using System.Collections.Generic;
using BELLENO.Core.Utils;

namespace BELLENO.Core.Audio
{
	public class AudioEventBookmarks : MustCallDestroy
	{
		public Dictionary<int, List<int>> ClipsPlayed { get; }

		public Dictionary<int, List<int>> ClipsToPlay { get; }
	}
}
