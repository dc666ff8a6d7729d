/*
 * Game system for subtitles, derived from MustCallDestroy, holding audio event name filters and
 * handlers for the subtitles toggle, filling a caller's filter list, level cutscenes and radio
 * shows.
 */
using System.Collections.Generic;
using BELLENO.Core.Utils;

namespace BELLENO.Core.Audio
{
	public class SubtitlesManagerGame : MustCallDestroy, BELLENO.Core.IGameSystem
	{
		private string[] _audioEventNameFilters;

		public override void Destroy()
		{
		}

		private void AddListeners()
		{
		}

		private void RemoveListeners()
		{
		}

		private void OnSubtitlesOnChange(bool bOn)
		{
		}
		private void OnGatherAudioEventFilters(List<string> audioEventFilters)
		{
		}

		private void OnPlayLevelCutscene(bool bPlay)
		{
		}

		private void OnPlayRadioShow(int djIndex, int showIndex)
		{
		}
	}
}
