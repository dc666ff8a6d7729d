/*
 * Holds the playback state for one DJ's show. This includes the DJ and show definitions, indexes
 * into the show's lines and into a playlist of music, flags for intro, handover and sting, the
 * current subtitle asset and term, and cross-fade timing. Play, Skip, SetPlayList and
 * SetAdvertFrequency are its public entry points. Update receives the owning Radio and a pause
 * flag.
 */
namespace JALTETOR {
	using BELLENO.Core.Utils;
	using System;
	using System.Collections.Generic;
	using I2.Loc;
	using UnityEngine;
	using Random = UnityEngine.Random;

	public class RadioShow : MustCallDestroy {
		/// <summary>
		/// Selects one entry of _audioSources; the ActiveSource and InactiveSource properties name
		/// the two roles the sources take.
		/// </summary>
		private int _activeSourceIndex;
		private AudioSource[] _audioSources;
		private RadioConfig _config;
		private RadioDJDefinition _dj;
		private RadioShowDefinition _show;
		private int _lineIndex;
		private int _playListIndex;
		private int _showIndex;
		private float _leadOutTime;
		private float _maxTannoyLineTime;
		private bool _hasPlayedIntro;
		private int _advertFrequency;
		private MusicDefinition _musicTrack;
		private AudioClip _playlistItem;
		private bool _isPlayingHandover;
		private bool _isPlayingSting;
		private RadioShowDefinition.DJLine _djLine;
		private TextAsset _subtitle;
		private string _subtitleTermStr;
		private List<MusicDefinition> _playList;
		public Action<MusicDefinition> OnMusicStarted;
		private float _crossFadeTime;
		private float _crossFadeStartTime;
		private bool _forceDebugSkip;
		private bool _skipThisSong;
		private float _volume;
		private bool _sourcePaused;
		private AudioSource ActiveSource { get; }
		private AudioSource InactiveSource { get; }
		public override void Destroy() { }
		public void Play(RadioDJDefinition dj, RadioShowDefinition show, bool shouldSkip = false) { }
		public bool Skip(bool force = false) { return default; }
		public void SetPlayList(List<MusicDefinition> playList) { }
		/// <summary>
		/// Called with the owning Radio and its pause state, and returns a bool to the caller.
		/// </summary>
		public bool Update(Radio radio, bool paused) { return default; }
		private void UpdateVolumes(bool paused) { }
		private bool ReadyForNextLine(MusicManager musicManager) { return default; }
		private MusicDefinition GetNextSong() { return default; }
		private RadioShowDefinition.DJLine GetNextDJLine() { return default; }
		private bool ShouldPlayAdvert() { return default; }
		public void SetAdvertFrequency(int frequency) { }
		private void PlayActiveSourceSubtitles() { }
		private void StopActiveSourceSubtitles() { }
		public bool IsDJTalkingOrAboutToTalk() { return default; }
		private MusicDefinition CheckForSeasonalMusicOverride(MusicDefinition track) { return default; }
	}
}
